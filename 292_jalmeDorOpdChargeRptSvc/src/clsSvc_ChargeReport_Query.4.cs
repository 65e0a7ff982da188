/*
 * Builds the outpatient charge day-end summary for one cashier or for all cashiers and returns it
 * as four DataTables: charge receipts, invoice numbers, payment workload rows and report-group
 * category totals. When IsRec is true it reads charges already reckoned, matched by each reckoning
 * employee and reckoning time given. Otherwise it reads unreckoned charges, either all of them or
 * only those up to the first given time. Every branch runs the same four queries in the same order
 * through one clsHRPTableService instance. m_strEscapeSql doubles single quotes in each value
 * concatenated into SQL text. The ref parameters may be overwritten with the reckoning number,
 * operator name and employee number found along the way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// 门诊收费小结（日结）
    /// </summary>
    public partial class clsSvc_ChargeReport_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 门诊收费小结（日结）
        /// </summary>
        /// <param name="empNO">缴费员编号</param>
        /// <param name="strRecNO">日结流水</param>
        /// <param name="OperName">缴费员姓名</param>
        /// <param name="EmpID">收费员ID</param>
        /// <param name="IsRec">是否日结标志 1是 0否</param>>
        /// <param name="RecEmpId">所有日结过的操作员id</param>>
        /// <param name="RecTimeArr">一个或多个时间点</param>>
        [AutoComplete]
        public long m_lngDayReckoning_GY(ref string empNO, ref string strRecNO, ref string OperName, string EmpID
           , bool IsRec, List<string> RecEmpId, List<string> RecTimeArr, string RptID
           , out DataTable dtCharge, out DataTable dtInvoice, out DataTable dtPayment, out DataTable dtChargeCat)
        {
            // lngRes holds the status of whichever data call ran last, and the code treats a value
            // above zero as success, which is why each row read below first tests lngRes > 0.
            long lngRes = 0;
            string strSql = "";
            // The four out tables are created before anything can fail, so a caller gets empty,
            // non-null tables even when the first query throws and the catch block takes over.
            dtCharge = new DataTable();
            dtInvoice = new DataTable();
            dtPayment = new DataTable();
            dtChargeCat = new DataTable();
            try
            {
                // One service instance runs every query of the chosen branch and is disposed after
                // the last of them.
                clsHRPTableService service = new clsHRPTableService();
                // The parameter array is rebuilt by CreateDatabaseParameter before each
                // parameterised query; its length must equal the number of ? markers in that SQL
                // text, which are bound by position.
                IDataParameter[] aprmUBase = null;

                // IsRec chooses between reckoned data (recflag_int = 1), identified by reckoning
                // employee and reckoning time, and unreckoned data (recflag_int = 0), identified
                // by operator and optionally by a cut-off time.
                if (IsRec)
                {
                    // str1 collects the employee-and-time conditions for charge rows, and str2 the
                    // same pairs for repeat-printed invoice rows, which use printemp_chr instead
                    // of recemp_chr.
                    string str1 = "", str2 = "";
                    string strEmpidW = string.Empty;
                    string strEmpidW2 = string.Empty;
                    // A null or empty EmpID leaves both filters empty, so the queries cover every
                    // employee. In this branch the charge filter is on recemp_chr, the reckoning
                    // employee, while repeat prints are filtered on printemp_chr.
                    if (!string.IsNullOrEmpty(EmpID))
                    {
                        strEmpidW = " and a.recemp_chr = '" + m_strEscapeSql(EmpID) + "' ";
                        strEmpidW2 = " and a.printemp_chr = '" + m_strEscapeSql(EmpID) + "' ";
                    }
                    #region 日结时间点相关
                    // RecEmpId and RecTimeArr are paired by index, so RecEmpId needs at least as
                    // many entries as RecTimeArr, and each time string must fit the yyyy-mm-dd
                    // hh24:mi:ss mask given to to_date. A null RecTimeArr throws here and ends in
                    // the catch block.
                    for (int i = 0; i < RecTimeArr.Count; i++)
                    {
                        // Each pair becomes one parenthesised condition followed by the word or,
                        // so every pair adds an alternative that matches that employee's rows at
                        // exactly that reckoning time.
                        str1 += " (a.recemp_chr ='" + m_strEscapeSql(RecEmpId[i]) + "' and a.recdate_dat = to_date('" + m_strEscapeSql(RecTimeArr[i].ToString()) + "', 'yyyy-mm-dd hh24:mi:ss')) or";
                        str2 += " (a.printemp_chr ='" + m_strEscapeSql(RecEmpId[i]) + "' and a.recdate_dat = to_date('" + m_strEscapeSql(RecTimeArr[i].ToString()) + "', 'yyyy-mm-dd hh24:mi:ss')) or";
                    }
                    // Substring drops the last two characters, the trailing or, and the chain is
                    // wrapped as one clause: two pairs give and ( (p1) or (p2) ). With an empty
                    // RecTimeArr, str1 stays empty, Length - 2 is negative and Substring throws,
                    // so the method logs the error and returns 0.
                    str1 = " and (" + str1.Substring(0, str1.Length - 2) + ") ";
                    str2 = " and (" + str2.Substring(0, str2.Length - 2) + ") ";
                    // A reckoning number is looked up only for a single time point; with several
                    // points strRecNO is returned as passed in. When the lookup finds rows, the
                    // first row's recno_vchr is taken.
                    if (RecTimeArr.Count == 1)
                    {
                        // This lookup embeds the escaped employee id and time as literals, so it
                        // runs without bound parameters.
                        strSql = "select a.recno_vchr from t_opr_charge a where a.recemp_chr = '"
                                    + m_strEscapeSql(RecEmpId[0]) + "' and a.recdate_dat = to_date('" + m_strEscapeSql(RecTimeArr[0].ToString()) + "', 'yyyy-mm-dd hh24:mi:ss')";
                        DataTable dtLineRec = new DataTable();
                        lngRes = service.lngGetDataTableWithoutParameters(strSql, ref dtLineRec);
                        if (lngRes > 0 && dtLineRec.Rows.Count > 0)
                        {
                            strRecNO = dtLineRec.Rows[0][0].ToString();
                        }
                    }
                    #endregion
                    #region 门诊收费小结（日结） 收费收据
                    // Receipt list: one row per reckoned charge with status_int = 1, with
                    // operdate_dat formatted as text in invotime and the four money columns as
                    // stored.
                    strSql = @"select a.chargeno_chr, a.paytypeid_chr, a.type_int,
                                   to_char(a.operdate_dat, 'yyyy-mm-dd hh24:mi:ss') as invotime,
                                   a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, a.loveheartacctsum_mny
                              from t_opr_charge a
                             where a.recflag_int = 1                               
                               and a.status_int = 1
                               {0} " + str1;
                    // str1 is appended to the template before string.Format runs, so its text is
                    // parsed for format items as well; only {0} is filled here, with the employee
                    // filter.
                    strSql = string.Format(strSql, strEmpidW);
                    lngRes = service.lngGetDataTableWithoutParameters(strSql, ref dtCharge);
                    #endregion
                    #region 门诊收费小结（日结） 发票起止
                    // Invoice list: three arms return invoice numbers of charges with type_int 1,
                    // 2 and 4, each flagged with that number, and a fourth arm returns
                    // repeat-printed invoice numbers flagged 999. distinct applies only to the
                    // fourth arm, and union all keeps duplicates between arms.
                    strSql = @"select 1 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.recflag_int = 1
                               and a.status_int = 1
                               and a.type_int = 1
                               {0} " + str1
                               + @" 
                                    
                            union all   

                            select 2 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.recflag_int = 1
                               and a.status_int = 1
                               and a.type_int = 2
                               {0} " + str1
                               + @"                          
                            
                            union all

                            select 4 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.recflag_int = 1
                               and a.status_int = 1
                               and a.type_int = 4
                               {0} " + str1
                               + @" 

                            union all                                

                            select distinct 999 as flag, a.repprninvono_vchr as invono, a.printemp_chr as empid
                             from t_opr_invoicerepeatprint  a
                            where a.type_chr = '1'
                              {1} " + str2;
                    // {0} receives the charge-employee filter in the three charge arms and {1} the
                    // print-employee filter in the repeat-print arm.
                    strSql = string.Format(strSql, strEmpidW, strEmpidW2);
                    lngRes = service.lngGetDataTableWithoutParameters(strSql, ref dtInvoice);

                    // When the invoice rows come from exactly one employee, that employee's name
                    // and number are looked up; with zero rows or several employees OperName and
                    // empNO are left as passed in.
                    int rn = dtInvoice.Rows.Count;
                    DataRow drData = null;
                    if (lngRes > 0 && rn > 0)
                    {
                        // The dictionary is used only as a set of distinct empid values; each
                        // stored value equals its key.
                        Dictionary<string, string> rdic = new Dictionary<string, string>();
                        for (int i = 0; i < rn; i++)
                        {
                            drData = dtInvoice.Rows[i];
                            if (!rdic.ContainsKey(drData["empid"].ToString()))
                            {
                                rdic.Add(drData["empid"].ToString(), drData["empid"].ToString());
                            }
                        }
                        // With one distinct key, every row carries the same empid, so the last row
                        // read in the loop, still held in drData, yields that key.
                        if (rdic.Count == 1)
                        {
                            // EmpID is a by-value parameter, so this assignment changes only the
                            // local copy used for the lookup; strEmpidW was built earlier, and the
                            // later queries keep the original filter.
                            EmpID = rdic[drData["empid"].ToString()].ToString();
                            // The employee id is bound as a parameter here, and the first column
                            // is read as the operator name and the second as the employee number.
                            strSql = "select a.lastname_vchr,a.empno_chr from t_bse_employee a where a.empid_chr = ?";
                            DataTable dtLine = new DataTable();
                            IDataParameter[] aprmUBase1 = null;
                            service.CreateDatabaseParameter(1, out aprmUBase1);
                            aprmUBase1[0].Value = EmpID;
                            lngRes = service.lngGetDataTableWithParameters(strSql, ref dtLine, aprmUBase1);
                            if (lngRes > 0 && dtLine.Rows.Count > 0)
                            {
                                OperName = dtLine.Rows[0][0].ToString();
                                empNO = dtLine.Rows[0][1].ToString();
                            }
                        }
                    }
                    #endregion
                    #region 门诊收费小结（日结） 工作量统计
                    // Workload rows are of three kinds, told apart by the type column: 0 for
                    // payment records grouped by paytype_int and paytypeid_chr, 1 for card
                    // transactions grouped by a bank label, and 2 for a fixed-label row summing
                    // loveheartacctsum_mny per paytypeid_chr. In kinds 0 and 2, chargenums counts
                    // type_int 1 as +1 and any other type as -1, so charges of types 1, 1 and 2
                    // net to 1. paysum subtracts refusum_mny from paysum_mny on each payment row.
                    strSql = @"select '#' || b.paytype_int as paytype,
                                               a.paytypeid_chr,
                                               sum(case a.type_int
                                                     when 1 then
                                                      1
                                                     else
                                                      -1
                                                   end) as chargenums,
                                               sum(b.paysum_mny - b.refusum_mny) as paysum,
                                            0 as type
                                          from t_opr_charge a, t_opr_payment b
                                         where a.chargeno_chr = b.chargeno_vchr
                                           and a.recflag_int = 1
                                           and a.status_int = 1 
                                            {0} " + str1
                                + @"
                                         group by b.paytype_int, a.paytypeid_chr
                                        union all
                                        select '#' || t.bankname_vchr as paytype,
                                               '#' || t.bankname_vchr as paytypeid_chr,
                                               count(t.chargeno_chr) as chargenums,
                                               sum(t.dealmoney_dec) as paysum,
                                            1 as type
                                          from (select (case when infaceBank='建行' then '建行银联卡'
                                                       else '银联卡' end ) as bankname_vchr, b.dealmoney_dec, a.chargeno_chr
                                                  from t_opr_charge a, t_opr_charge_icbc b
                                                 where a.chargeno_chr = b.chargeno_chr
                                                   and b.cardflag_chr = '4'
                                                   and b.payflag_dec = 1
                                                   and b.status_int = 0
                                                   and a.recflag_int = 1
                                                   and a.status_int = 1 
                                                    {0} " + str1
                                + @") t
                                         group by t.bankname_vchr
                                        union all
                                        select '#' || t.bankname_vchr as paytype,
                                               '#' || t.bankname_vchr as paytypeid_chr,
                                               count(t.chargeno_chr) as chargenums,
                                               sum(t.dealmoney_dec) as paysum,
                                            1 as type
                                          from (select b.bankname_vchr, b.dealmoney_dec, a.chargeno_chr
                                                  from t_opr_charge a, t_opr_charge_icbc b
                                                 where a.chargeno_chr = b.chargeno_chr
                                                   and b.cardflag_chr <> '4'
                                                   and b.payflag_dec = 1
                                                   and b.status_int = 0
                                                   and a.recflag_int = 1
                                                   and a.status_int = 1 
                                                    {0} " + str1
                                + @") t
                                         group by t.bankname_vchr
                                        union all
                                        select '#优惠金额' as paytype,
                                               a.paytypeid_chr,
                                               sum(case a.type_int
                                                     when 1 then
                                                      1
                                                     else
                                                      -1
                                                   end) as chargenums,
                                               sum(a.loveheartacctsum_mny) as paysum,
                                            2 as type
                                          from t_opr_charge a
                                         where a.recflag_int = 1
                                           and a.status_int = 1 
                                            {0} " + str1
                                + @"
                                         group by a.paytypeid_chr";
                    // The same employee filter fills all four {0} markers. In the card arms a
                    // transaction counts only with payflag_dec 1 and status_int 0; cardflag_chr
                    // '4' rows are split into two labels by the infaceBank value, other rows are
                    // grouped by their stored bank name, and chargenums there is a plain count,
                    // not signed.
                    strSql = string.Format(strSql, strEmpidW);
                    lngRes = service.lngGetDataTableWithoutParameters(strSql, ref dtPayment);
                    #endregion
                    #region 门诊收费小结（日结） 项目统计
                    // Category totals: detail fees are summed per report group of report RptID.
                    // The outer join on itemcatid_chr keeps detail rows whose category has no
                    // group in that report, and they form one row with null group id and name. If
                    // RptID matches no report, every fee lands in that null row. A category linked
                    // to two groups adds its fees to both.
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
                                  {0} " + str1 + @" 
                                group by tb.groupid_chr, tb.groupname_chr";
                    strSql = string.Format(strSql, strEmpidW);
                    // The single ? is the report id inside the subquery; the employee and time
                    // conditions are already literal text in strSql.
                    service.CreateDatabaseParameter(1, out aprmUBase);
                    aprmUBase[0].Value = RptID;
                    lngRes = service.lngGetDataTableWithParameters(strSql, ref dtChargeCat, aprmUBase);
                    #endregion
                }
                else
                {
                    #region 未日结时（日结表单打印）
                    // In the unreckoned branch the charge filter is on operemp_chr, the operator
                    // on the charge, rather than the reckoning employee used above.
                    string strEmpidW = string.Empty;
                    string strEmpidW2 = string.Empty;
                    if (!string.IsNullOrEmpty(EmpID))
                    {
                        strEmpidW = " and a.operemp_chr = '" + m_strEscapeSql(EmpID) + "' ";
                        strEmpidW2 = " and a.printemp_chr = '" + m_strEscapeSql(EmpID) + "' ";
                    }
                    #region 未日结时（日结表单打印）
                    // With no time points, every unreckoned charge and every repeat print with no
                    // recdate_dat is included, with no upper time bound.
                    if (RecTimeArr == null || RecTimeArr.Count == 0)
                    {
                        #region 门诊收费小结（日结） 收费收据
                        // Same columns as the reckoned receipt query, limited to rows still at
                        // recflag_int = 0.
                        strSql = @"select a.chargeno_chr, a.paytypeid_chr, a.type_int,
                                   to_char(a.operdate_dat, 'yyyy-mm-dd hh24:mi:ss') as invotime,
                                   a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, a.loveheartacctsum_mny
                              from t_opr_charge a
                             where a.recflag_int = 0
                               and a.status_int = 1
                               {0} ";
                        strSql = string.Format(strSql, strEmpidW);
                        lngRes = service.lngGetDataTableWithoutParameters(strSql, ref dtCharge);
                        #endregion
                        #region 门诊收费小结（日结） 发票起止
                        // The three charge arms match the reckoned invoice query apart from
                        // recflag_int = 0; the repeat-print arm takes only rows whose recdate_dat
                        // is null.
                        strSql = @"select 1 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.recflag_int = 0
                               and a.status_int = 1
                               and a.type_int = 1
                               {0}
                                    
                            union all   

                            select 2 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.recflag_int = 0
                               and a.status_int = 1
                               and a.type_int = 2
                               {0}                      
                            
                            union all

                            select 4 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.recflag_int = 0
                               and a.status_int = 1
                               and a.type_int = 4
                               {0}

                            union all                                

                            select distinct 999 as flag, a.repprninvono_vchr as invono, a.printemp_chr as empid
                             from t_opr_invoicerepeatprint  a
                            where a.type_chr = '1'
                              and a.recdate_dat is null
                              {1} ";
                        strSql = string.Format(strSql, strEmpidW, strEmpidW2);
                        lngRes = service.lngGetDataTableWithoutParameters(strSql, ref dtInvoice);
                        #endregion
                        #region 门诊收费小结（日结） 工作量统计
                        // Same four-kind workload query as in the reckoned branch, limited to
                        // recflag_int = 0 and without a time condition.
                        strSql = @"select '#' || b.paytype_int as paytype,
                                           a.paytypeid_chr,
                                           sum(case a.type_int
                                                 when 1 then
                                                  1
                                                 else
                                                  -1
                                               end) as chargenums,
                                           sum(b.paysum_mny - b.refusum_mny) as paysum,
                                            0 as type
                                      from t_opr_charge a, t_opr_payment b
                                     where a.chargeno_chr = b.chargeno_vchr
                                       and a.recflag_int = 0
                                       and a.status_int = 1 
                                        {0}
                                     group by b.paytype_int, a.paytypeid_chr
                                    union all
                                    select '#' || t.bankname_vchr as paytype,
                                           '#' || t.bankname_vchr as paytypeid_chr,
                                           count(t.chargeno_chr) as chargenums,
                                           sum(t.dealmoney_dec) as paysum,
                                            1 as type
                                      from (select (case when infaceBank='建行' then '建行银联卡'
                                                       else '银联卡' end ) as bankname_vchr, b.dealmoney_dec, a.chargeno_chr
                                              from t_opr_charge a, t_opr_charge_icbc b
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.cardflag_chr = '4'
                                               and b.payflag_dec = 1
                                               and b.status_int = 0
                                               and a.recflag_int = 0
                                               and a.status_int = 1 
                                                {0}) t
                                     group by t.bankname_vchr
                                    union all
                                    select '#' || t.bankname_vchr as paytype,
                                           '#' || t.bankname_vchr as paytypeid_chr,
                                           count(t.chargeno_chr) as chargenums,
                                           sum(t.dealmoney_dec) as paysum,
                                            1 as type
                                      from (select b.bankname_vchr, b.dealmoney_dec, a.chargeno_chr
                                              from t_opr_charge a, t_opr_charge_icbc b
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.cardflag_chr <> '4'
                                               and b.payflag_dec = 1
                                               and b.status_int = 0
                                               and a.recflag_int = 0
                                               and a.status_int = 1 
                                                {0}) t
                                     group by t.bankname_vchr
                                        union all
                                        select '#优惠金额' as paytype,
                                               a.paytypeid_chr,
                                               sum(case a.type_int
                                                     when 1 then
                                                      1
                                                     else
                                                      -1
                                                   end) as chargenums,
                                               sum(a.loveheartacctsum_mny) as paysum,
                                            2 as type
                                          from t_opr_charge a
                                         where a.recflag_int = 0
                                           and a.status_int = 1 
                                            {0} 
                                         group by a.paytypeid_chr";
                        strSql = string.Format(strSql, strEmpidW);
                        lngRes = service.lngGetDataTableWithoutParameters(strSql, ref dtPayment);
                        #endregion
                        #region 门诊收费小结（日结） 项目统计
                        // Same category query as in the reckoned branch, limited to recflag_int =
                        // 0; RptID is again the only bound value.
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
                                  {0}
                                group by tb.groupid_chr, tb.groupname_chr";
                        strSql = string.Format(strSql, strEmpidW);
                        service.CreateDatabaseParameter(1, out aprmUBase);
                        aprmUBase[0].Value = RptID;
                        lngRes = service.lngGetDataTableWithParameters(strSql, ref dtChargeCat, aprmUBase);
                        #endregion
                    }
                    #endregion
                    #region 未日结时（统计报表的临时打印）
                    else
                    {
                        // Only the first time point serves as the cut-off, even when several are
                        // given; a null or empty list never reaches here because of the check
                        // above.
                        string strLineRec = RecTimeArr[0];
                        // As in the reckoned branch, a reckoning number is looked up only for one
                        // time point, using RecEmpId[0] with that time, so RecEmpId must then hold
                        // at least one entry.
                        if (RecTimeArr.Count == 1)
                        {
                            strSql = "select a.recno_vchr from t_opr_charge a where a.recemp_chr = '"
                                        + m_strEscapeSql(RecEmpId[0]) + "' and a.recdate_dat = to_date('" + m_strEscapeSql(strLineRec) + "', 'yyyy-mm-dd hh24:mi:ss')";
                            DataTable dtLineRec = new DataTable();
                            lngRes = service.lngGetDataTableWithoutParameters(strSql, ref dtLineRec);
                            if (lngRes > 0 && dtLineRec.Rows.Count > 0)
                            {
                                strRecNO = dtLineRec.Rows[0][0].ToString();
                            }
                        }
                        #region 门诊收费小结（日结） 收费收据
                        // Charges whose operdate_dat is at or before the cut-off are taken; the ?
                        // is bound to a DateTime rather than written into the text.
                        strSql = @"select a.chargeno_chr, a.paytypeid_chr, a.type_int,
                                       to_char(a.operdate_dat, 'yyyy-mm-dd hh24:mi:ss') as invotime,
                                       a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, a.loveheartacctsum_mny
                                  from t_opr_charge a
                                 where a.recflag_int = 0                               
                                   and a.status_int = 1
                                   and a.operdate_dat <= ?
                                   {0} ";
                        strSql = string.Format(strSql, strEmpidW);
                        service.CreateDatabaseParameter(1, out aprmUBase);
                        // Convert.ToDateTime parses the string with the current culture; a string
                        // it cannot parse throws FormatException and ends in the catch block with
                        // a result of 0.
                        aprmUBase[0].Value = Convert.ToDateTime(strLineRec);
                        lngRes = service.lngGetDataTableWithParameters(strSql, ref dtCharge, aprmUBase);
                        #endregion
                        #region 门诊收费小结（日结） 发票起止
                        // Each of the four arms has its own ? for the cut-off; in the repeat-print
                        // arm it is compared with printdate_dat instead of operdate_dat.
                        strSql = @"select 1 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.recflag_int = 0
                               and a.status_int = 1
                               and a.type_int = 1
                               and a.operdate_dat <= ?
                               {0}
                                    
                            union all   

                            select 2 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.recflag_int = 0
                               and a.status_int = 1
                               and a.type_int = 2
                               and a.operdate_dat <= ? 
                               {0}                     
                            
                            union all

                            select 4 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.recflag_int = 0
                               and a.status_int = 1
                               and a.type_int = 4
                               and a.operdate_dat <= ? 
                               {0}

                            union all                                

                            select distinct 999 as flag, a.repprninvono_vchr as invono, a.printemp_chr as empid
                             from t_opr_invoicerepeatprint  a
                            where a.type_chr = '1'
                              and a.recdate_dat is null
                              and a.printdate_dat <= ?  
                              {1} ";
                        strSql = string.Format(strSql, strEmpidW, strEmpidW2);
                        // Four parameters match the four ? markers in the order the arms appear,
                        // and all four carry the same cut-off time.
                        service.CreateDatabaseParameter(4, out aprmUBase);
                        aprmUBase[0].Value = Convert.ToDateTime(strLineRec);
                        aprmUBase[1].Value = Convert.ToDateTime(strLineRec);
                        aprmUBase[2].Value = Convert.ToDateTime(strLineRec);
                        aprmUBase[3].Value = Convert.ToDateTime(strLineRec);
                        lngRes = service.lngGetDataTableWithParameters(strSql, ref dtInvoice, aprmUBase);
                        #endregion
                        #region 门诊收费小结（日结） 工作量统计
                        // Each of the four arms carries its own operdate_dat cut-off, so four
                        // parameters are created below.
                        strSql = @"select '#' || b.paytype_int as paytype,
                                           a.paytypeid_chr,
                                           sum(case a.type_int
                                                 when 1 then
                                                  1
                                                 else
                                                  -1
                                               end) as chargenums,
                                           sum(b.paysum_mny - b.refusum_mny) as paysum,
                                            0 as type
                                      from t_opr_charge a, t_opr_payment b
                                     where a.chargeno_chr = b.chargeno_vchr
                                       and a.recflag_int = 0
                                       and a.status_int = 1
                                       and a.operdate_dat <= ? 
                                        {0}
                                     group by b.paytype_int, a.paytypeid_chr
                                    union all
                                    select '#' || t.bankname_vchr as paytype,
                                           '#' || t.bankname_vchr as paytypeid_chr,
                                           count(t.chargeno_chr) as chargenums,
                                           sum(t.dealmoney_dec) as paysum,
                                            1 as type
                                      from (select (case when infaceBank='建行' then '建行银联卡'
                                                       else '银联卡' end ) as bankname_vchr, b.dealmoney_dec, a.chargeno_chr
                                              from t_opr_charge a, t_opr_charge_icbc b
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.cardflag_chr = '4'
                                               and b.payflag_dec = 1
                                               and b.status_int = 0
                                               and a.recflag_int = 0
                                               and a.status_int = 1
                                               and a.operdate_dat <= ? 
                                                {0}) t
                                     group by t.bankname_vchr
                                    union all
                                    select '#' || t.bankname_vchr as paytype,
                                           '#' || t.bankname_vchr as paytypeid_chr,
                                           count(t.chargeno_chr) as chargenums,
                                           sum(t.dealmoney_dec) as paysum,
                                            1 as type
                                      from (select b.bankname_vchr, b.dealmoney_dec, a.chargeno_chr
                                              from t_opr_charge a, t_opr_charge_icbc b
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.cardflag_chr <> '4'
                                               and b.payflag_dec = 1
                                               and b.status_int = 0
                                               and a.recflag_int = 0
                                               and a.status_int = 1
                                               and a.operdate_dat <= ? 
                                                {0}) t
                                     group by t.bankname_vchr
                                        union all
                                        select '#优惠金额' as paytype,
                                               a.paytypeid_chr,
                                               sum(case a.type_int
                                                     when 1 then
                                                      1
                                                     else
                                                      -1
                                                   end) as chargenums,
                                               sum(a.loveheartacctsum_mny) as paysum,
                                            2 as type
                                          from t_opr_charge a
                                         where a.recflag_int = 0
                                           and a.status_int = 1 
                                           and a.operdate_dat <= ? 
                                            {0} 
                                         group by a.paytypeid_chr";
                        strSql = string.Format(strSql, strEmpidW);
                        // Binding is by position, one value per arm in the order the arms appear
                        // in the text.
                        service.CreateDatabaseParameter(4, out aprmUBase);
                        aprmUBase[0].Value = Convert.ToDateTime(strLineRec);
                        aprmUBase[1].Value = Convert.ToDateTime(strLineRec);
                        aprmUBase[2].Value = Convert.ToDateTime(strLineRec);
                        aprmUBase[3].Value = Convert.ToDateTime(strLineRec);
                        lngRes = service.lngGetDataTableWithParameters(strSql, ref dtPayment, aprmUBase);
                        #endregion
                        #region 门诊收费小结（日结） 项目统计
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
                                  and a.operdate_dat <= ? 
                                  {0}
                                group by tb.groupid_chr, tb.groupname_chr";
                        strSql = string.Format(strSql, strEmpidW);
                        // The ? inside the report subquery comes before the time ? in the outer
                        // query, so RptID is bound first and the cut-off second.
                        service.CreateDatabaseParameter(2, out aprmUBase);
                        aprmUBase[0].Value = RptID;
                        aprmUBase[1].Value = Convert.ToDateTime(strLineRec);
                        lngRes = service.lngGetDataTableWithParameters(strSql, ref dtChargeCat, aprmUBase);
                        #endregion
                    }
                    #endregion
                    #endregion
                }
                // Dispose is reached when the chosen branch finishes without throwing.
                service.Dispose();
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                // The exception is written through clsLogText and not rethrown; the caller sees
                // the return value and whatever the out tables held when it was thrown.
                clsLogText objLogger = new clsLogText();
                bool blnRecExs = objLogger.LogError(objEx);
                lngRes = 0;
            }
            // lngRes is overwritten by every query, so this is the result of the last call made,
            // normally the category query. If an exception was thrown, it is 0.
            return lngRes;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string m_strEscapeSql(string strValue)
        {
            // A null input returns null; when that null is concatenated into SQL text it adds
            // nothing.
            if (strValue == null)
            {
                return null;
            }
            // Each single quote is doubled, the SQL way of writing a quote inside a literal: a'b
            // becomes a''b. Other characters pass unchanged.
            return strValue.Replace("'", "''");
        }
    }
}
