/*
 * Looks up outpatient invoices by patient card, by invoice date range and by operator within a
 * date range, and offers small lookups for outpatient departments, prescribing doctors, patient
 * pay types and the card id bound to a bank card. Every query goes through a clsHRPTableService
 * created per call, with values bound by position to ? marks. Free-text search filters are built
 * by m_strGetCondition and m_strGetPayTypeCondition, quote-doubled by m_strEscapeSql and pasted
 * into the SQL at {0}. The date and operator searches each run two queries: invoice rows go into
 * dt and distinct seqid and pay-type pairs go into dtPayment. The comma-joined pay-type names are
 * then copied into each invoice row's paytypename column by seqid_chr. Exceptions raised inside
 * the try blocks are logged and swallowed, the helper is disposed in finally, and a long status
 * code is returned.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pacs.ValueObject;
using Mkt.Tool.ValueObject;
using jalmeDor.Opd.Pharmacy.Utility;

namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// 所有对门诊发票的查询
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(true)]
    public class clsSvc_ChargeCheck_Query : clsMiddleTierBase
    {


        #region 财务查询取消发票
        /// <summary>
        /// 根据病历卡号查询发票
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="p_strPatCardID"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="dtPayment"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetChargeByPatCardID(IPrincipal objPri, String p_strPatCardID, String p_strHjalririaId, out DataTable dtPayment)
        {
            // Created before the privilege check so the caller gets an empty table, not null, when
            // the check fails or the query throws before filling it.
            dtPayment = new DataTable();
            clsHRPTableService s_objHRPService = null;
            String s_SQL = string.Empty;

            // A negative result from the privilege check goes straight back to the caller and no
            // SQL runs. The catch block below never changes s_lngRes, so if the query throws, this
            // value is what the caller finally gets.
            Int64 s_lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetChargeByDate");
            if (s_lngRes < 0)
            {
                return s_lngRes;

            }

            s_objHRPService = new clsHRPTableService();
            try
            {
                // Both halves of the union all must keep the same column count, order and
                // compatible types. Registration rows have no seqid, so a constant fills that
                // column. Registration money is the sum of the '001', '002' and '003' detail
                // lines, each payment_mny × discount_dec. For example, 10 × 1 + 5 × 0.8 with no
                // '003' line gives 14. Only the '003' term is wrapped in nvl, so a missing '001'
                // or '002' line makes the whole amount null. A charge id with more than one detail
                // line for the same register makes the single-row sub-query fail. The hjalriria
                // conditions on optional tables sit in the join clause or carry (+), so a row with
                // no matching department or doctor still comes back with blank names. Moving them
                // into a plain where condition would turn those outer joins into inner joins.
                // isnurseregister_int <> 1 also drops rows where that column is null, because a
                // comparison with null is never true.
                s_SQL = @"select d.patientcardid_chr as patientcardid,
       a.invoiceno_vchr as invno,
       a.seqid_chr as seqid,
       invdate_dat as invdate,
       f.deptname_vchr as deptname,
       h.lastname_vchr as doctorname,
       round(a.totalsum_mny, 2) as money,
       decode(a.paytype_int, 0, '现金', 1, '记帐', 2, '支票', 3, '银行') as paytype
  from t_opr_outpatientrecipeinv a
  left join t_bse_patientcard d
    on a.patientid_chr = d.patientid_chr
   and d.hjalririaid_chr = ?
  left join t_bse_deptdesc f
    on a.deptid_chr = f.deptid_chr
   and f.hjalririaid_chr = ?
  left join t_bse_employee h
    on a.doctorid_chr = h.empid_chr
   and h.hjalririaid_chr = ?
 where a.hjalririaid_chr = ?
   and d.patientcardid_chr = ?
   and a.status_int = 1
union all
select a.patientcardid_chr as patientcardid,
       a.invno_chr as invno,
       '' as seqid,
       a.recorddate_dat as invdate,
       f.deptname_vchr as deptname,
       g.lastname_vchr as doctorname,
       ((select payment_mny * discount_dec
           from t_opr_patientregdetail p
          where p.registerid_chr = a.registerid_chr
            and p.hjalririaid_chr = ?
            and p.chargeid_chr = '001') +
       (select payment_mny * discount_dec
           from t_opr_patientregdetail p
          where p.registerid_chr = a.registerid_chr
            and p.hjalririaid_chr = ?
            and p.chargeid_chr = '002') +
       nvl((select p.payment_mny * discount_dec
              from t_opr_patientregdetail p
             where p.registerid_chr = a.registerid_chr
               and p.hjalririaid_chr = ?
               and p.chargeid_chr = '003'),
            0)) as money,
       decode(a.paytype_int, 0, '现金', 1, '记帐', 2, '支票', 3, '银行') as paytype
  from t_opr_patientregister a,t_bse_deptdesc f, t_bse_employee g
 where a.diagdoctor_chr = g.empid_chr(+)
   and a.diagdept_chr = f.deptid_chr(+)
   and a.isnurseregister_int <> 1
   and a.hjalririaid_chr = ?
   and f.hjalririaid_chr(+) = ?
   and g.hjalririaid_chr(+) = ?
   and a.hjalririaid_chr = ?
   and a.patientcardid_chr = ?
   and a.flag_int = 1
";
                s_objHRPService = new clsHRPTableService();
                IDataParameter[] objParms = null;
                // The 13 values are bound by position to the ? marks in the order they appear in
                // the SQL text. The invoice half takes 5: four hjalriria ids, then the card. The
                // registration half takes 8: three sub-query hjalriria ids, four hjalriria ids, then
                // the card. Adding or moving a ? means renumbering every later slot.
                s_objHRPService.CreateDatabaseParameter(13, out objParms);
                objParms[0].Value = p_strHjalririaId;
                objParms[1].Value = p_strHjalririaId;
                objParms[2].Value = p_strHjalririaId;
                objParms[3].Value = p_strHjalririaId;
                objParms[4].Value = p_strPatCardID;
                objParms[5].Value = p_strHjalririaId;
                objParms[6].Value = p_strHjalririaId;
                objParms[7].Value = p_strHjalririaId;
                objParms[8].Value = p_strHjalririaId;
                objParms[9].Value = p_strHjalririaId;
                objParms[10].Value = p_strHjalririaId;
                objParms[11].Value = p_strHjalririaId;
                objParms[12].Value = p_strPatCardID;
                // The helper fills dtPayment through ref, and its return code becomes the method's
                // result. The table mixes the card's normal invoices with its registrations, and
                // registration rows show a blank seqid.
                s_lngRes = s_objHRPService.lngGetDataTableWithParameters(s_SQL, ref dtPayment, objParms);
            }
            catch (Exception objEx)
            {
                // The exception is only logged. The caller gets the privilege-check code still
                // held in s_lngRes and a dtPayment that may be empty.
                string tmpmessage = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                // Runs on every path after the privilege check, so each call opens and releases
                // its own helper.
                s_objHRPService.Dispose();
                s_objHRPService = null;
            }
            return s_lngRes;
        }
        /// <summary>
        /// 按日查询
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="strDateStart"></param>
        /// <param name="strDateEnd"></param>
        /// <param name="intType"></param>
        /// <param name="p_strCondition"></param>
        /// <param name="p_strStratNum"></param>
        /// <param name="p_strEndNum"></param>
        /// <param name="dtPayment"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetChargeByDate(IPrincipal objPri, String p_strHjalririaId, String strDateStart,
                String strDateEnd, int intType, String p_strCondition, String p_strStratNum, String p_strEndNum, out DataTable dt, out DataTable dtPayment)
        {
            // Both output tables exist before any check, so the early return and the exception
            // path leave empty tables rather than null.
            dt = new DataTable();
            dtPayment = new DataTable();
            clsHRPTableService s_objHRPService = null;
            string s_SQL = string.Empty;
            Int64 s_lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetChargeByDate");
            if (s_lngRes < 0)
            {
                return s_lngRes;

            }
            s_objHRPService = new clsHRPTableService();
            // The value read for system parameter "1006" picks, in each branch below, which
            // invoice column layout is returned. Only the exact string "00005" selects the layout
            // with recno_vchr taken from the invoice.
            string IsShowIpdCard = s_objHRPService.m_strGetSysParaValue("1006", p_strHjalririaId);
            string strCondition = "";//查询条件
            // Built once because every invoice query in both branches takes the same condition.
            // The payment query later gets its own version from m_strGetPayTypeCondition, because
            // it uses different table aliases.
            strCondition = m_strGetCondition(intType, p_strCondition);
            try
            {
                #region
                // These two hjalriria ids use outer-join syntax with no hjalriria bind values, so
                // only the two date strings are bound. Other hjalririas bind the hjalriria id once
                // per joined table. The columns of dt depend on the branch. The "00005" queries
                // carry recno_vchr from the invoice, and the others a blank recno_vchr. Outside
                // these two hjalririas every query adds jzjlh, and the non-"00005" one also adds
                // Card_mny. Callers must not assume a fixed column set.
                if (p_strHjalririaId == "0000598" || p_strHjalririaId == "0000744")
                {
                    // Exact string comparison: any other value, including null, takes the else
                    // layout.
                    if (IsShowIpdCard == "00005")
                    {

                        // paytypename comes back as a blank constant and is filled in after the
                        // payment query by matching seqid_chr. statusname maps status_int 1, 2 and
                        // 3, and balancename maps balanceflag_int 0 and 1. Any other value gives
                        // null in those columns. Money columns are rounded to two places.
                        s_SQL = @"select d.patientcardid_chr, a.invoiceno_vchr, a.seqid_chr, c.paytypename_vchr, a.patientname_chr, b.sex_chr,
                                     '' as paytypename, to_char(a.invdate_dat,'yyyy-mm-dd hh24:mi:ss') invdate_dat,
                                     case
                                        when a.status_int = 1
                                           then '正常'
                                        when a.status_int = 2
                                           then '退票'
                                        when a.status_int = 3
                                           then '恢复'
                                     end as statusname,
                                     a.deptname_chr, h.lastname_vchr as doctorname_chr,
                                     case
                                        when a.balanceflag_int = 0
                                           then '未结帐 '
                                        when a.balanceflag_int = 1
                                           then '已结帐'
                                     end as balancename,
                                     to_char(a.recorddate_dat,'yyyy-mm-dd hh24:mi:ss') recorddate_dat, e.empno_chr || '[' || e.lastname_vchr || ']' as opremp_chr,
                                     f.empno_chr as balanceemp_chr, round(a.acctsum_mny,2) as acctsum_mny, round(a.loveheartacctsum_mny, 2) as loveheartacctsum_mny, round(a.sbsum_mny,2) as sbsum_mny,
                                     round(a.totalsum_mny,2) as totalsum_mny, a.outpatrecipeid_chr, a.seqid_chr, b.employer_vchr,a.recno_vchr, decode(a.selfhelp_int, 1, '凭证号', '发票号') as invoicestype_chr
                                from t_opr_outpatientrecipeinv a,
                                     t_bse_patient b,
                                     t_bse_patientpaytype c,
                                     t_bse_patientcard d,
                                     t_bse_employee e,
                                     t_bse_employee f,
                                     t_bse_employee h
                               where
                                 a.patientid_chr = b.patientid_chr(+)
                                 and a.paytypeid_chr = c.paytypeid_chr(+)
                                 and a.patientid_chr = d.patientid_chr(+)
                                 and a.opremp_chr = e.empid_chr(+)
                                 and a.balanceemp_chr = f.empid_chr(+)
                                 and a.doctorid_chr = h.empid_chr(+)
                                
 {0}

 and a.invdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                          and to_date (?, 'yyyy-mm-dd hh24:mi:ss')";
                    }
                    else
                    {

                        // Same as the query above, except recno_vchr is a blank constant instead
                        // of the invoice column, so dt keeps the same column names in both cases.
                        s_SQL = @"select d.patientcardid_chr, a.invoiceno_vchr, a.seqid_chr, c.paytypename_vchr, a.patientname_chr, b.sex_chr,
                                     '' as paytypename, to_char(a.invdate_dat,'yyyy-mm-dd hh24:mi:ss') invdate_dat,
                                     case
                                        when a.status_int = 1
                                           then '正常'
                                        when a.status_int = 2
                                           then '退票'
                                        when a.status_int = 3
                                           then '恢复'
                                     end as statusname,
                                     a.deptname_chr, h.lastname_vchr as doctorname_chr,
                                     case
                                        when a.balanceflag_int = 0
                                           then '未结帐 '
                                        when a.balanceflag_int = 1
                                           then '已结帐'
                                     end as balancename,
                                     to_char(a.recorddate_dat,'yyyy-mm-dd hh24:mi:ss') recorddate_dat, e.empno_chr || '[' || e.lastname_vchr || ']' as opremp_chr,
                                     f.empno_chr as balanceemp_chr, round(a.acctsum_mny,2) as acctsum_mny, round(a.loveheartacctsum_mny, 2) as loveheartacctsum_mny, round(a.sbsum_mny,2) as sbsum_mny,
                                     round(a.totalsum_mny,2) as totalsum_mny, a.outpatrecipeid_chr, a.seqid_chr, b.employer_vchr,'' as recno_vchr, decode(a.selfhelp_int, 1, '凭证号', '发票号') as invoicestype_chr
                                from t_opr_outpatientrecipeinv a,
                                     t_bse_patient b,
                                     t_bse_patientpaytype c,
                                     t_bse_patientcard d,
                                     t_bse_employee e,
                                     t_bse_employee f,
                                     t_bse_employee h
                               where
                                 a.patientid_chr = b.patientid_chr(+)
                                 and a.paytypeid_chr = c.paytypeid_chr(+)
                                 and a.patientid_chr = d.patientid_chr(+)
                                 and a.opremp_chr = e.empid_chr(+)
                                 and a.balanceemp_chr = f.empid_chr(+)
                                 and a.doctorid_chr = h.empid_chr(+)
 {0}

 and a.invdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                          and to_date (?, 'yyyy-mm-dd hh24:mi:ss')";
                    }
                    // strCondition is either empty or begins with " and ", so it fits between the
                    // outer-join conditions and the date range without breaking the where clause.
                    // The SQL text holds no other braces that string.Format would read as
                    // placeholders.
                    s_SQL = string.Format(s_SQL, strCondition);
                    s_objHRPService = new clsHRPTableService();
                    IDataParameter[] s_daparms = null;
                    // Only the two date strings are bound, start then end, for the between clause.
                    // They must match the 'yyyy-mm-dd hh24:mi:ss' mask that to_date uses, or the
                    // query fails.
                    s_objHRPService.CreateDatabaseParameter(2, out s_daparms);
                    //#25869 通过病历卡号查询信息慢
                    s_daparms[0].Value = strDateStart;
                    s_daparms[1].Value = strDateEnd;
                    s_lngRes = s_objHRPService.lngGetDataTableWithParameters(s_SQL, ref dt, s_daparms);
                    // Rebuilt for the payment query's aliases: b is the patient card, c the pay
                    // type, d the operator, e the balance employee and f the doctor. In the
                    // invoice query e is the operator, f the balance employee and h the doctor.
                    strCondition = m_strGetPayTypeCondition(intType, p_strCondition);
                    #region 收费方式查询
                    // Returns one row per distinct pair of seqid_chr and payment method, reached
                    // from invoice to charge to payment through invoiceno_vchr and chargeno. An
                    // invoice paid in cash over two charges still yields one cash row because of
                    // distinct. b.status_int = 1 has no (+), so only invoices whose patient has a
                    // card row with status 1 appear. A paytype_int outside 0 to 7 gives a null
                    // name.
                    s_SQL = @"select /*+ use_hash(a,i)*/
distinct a.seqid_chr,
         case
           when k.paytype_int = 0 then
            '现金'
           when k.paytype_int = 1 then
            '银行卡'
           when k.paytype_int = 2 then
            '支票'
           when k.paytype_int = 3 then
            '医保卡'
           when k.paytype_int = 4 then
            '微信支付'
           when k.paytype_int = 5 then
            '支付宝'
           when k.paytype_int = 6 then
            '充值卡'
           when k.paytype_int = 7 then
            '押金' --test1
         end as paytypename
     from t_opr_outpatientrecipeinv a,
       t_opr_chargedefinv        i,
       t_opr_charge              j,
       t_opr_payment             k,
       t_bse_patientcard         b,
       t_bse_patientpaytype      c,
       t_bse_employee            d,
       t_bse_employee            e,
       t_bse_employee            f
 where a.invoiceno_vchr = i.invoiceno_vchr
   and i.chargeno_chr = j.chargeno_chr
   and j.chargeno_chr = k.chargeno_vchr
   and b.status_int=1
   and a.opremp_chr=d.empid_chr(+)
   and a.paytypeid_chr=c.paytypeid_chr(+)
   and a.patientid_chr=b.patientid_chr(+)
   and a.balanceemp_chr=e.empid_chr(+)
   and a.doctorid_chr=f.empid_chr(+)
   {0}
   
   and a.invdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    s_SQL = string.Format(s_SQL, strCondition);
                    // A fresh two-slot array is created, again bound start then end.
                    s_objHRPService.CreateDatabaseParameter(2, out s_daparms);
                    //#25869 通过病历卡号查询信息慢
                    s_daparms[0].Value = strDateStart;
                    s_daparms[1].Value = strDateEnd;
                    // s_lngRes now holds the payment query's code, replacing the invoice query's
                    // code, so the caller sees only this one.
                    s_lngRes = s_objHRPService.lngGetDataTableWithParameters(s_SQL, ref dtPayment, s_daparms);
                    #endregion
                }
                else
                {
                    // In this layout p_strStratNum and p_strEndNum are not used. Only the intType
                    // condition and the dates filter the invoices.
                    if (IsShowIpdCard == "00005")
                    {

                        // Same columns as the "00005" query of the first branch, plus jzjlh
                        // computed by f_getYBjzjlh for each invoice. Each lookup table is left
                        // joined with its hjalriria filter in the on clause, and the invoice table
                        // is limited to the hjalriria by the where clause.
                        s_SQL = @"select d.patientcardid_chr, a.invoiceno_vchr, a.seqid_chr, c.paytypename_vchr, a.patientname_chr, b.sex_chr,
                                     '' as paytypename, to_char(a.invdate_dat,'yyyy-mm-dd hh24:mi:ss') invdate_dat,
                                     case
                                        when a.status_int = 1
                                           then '正常'
                                        when a.status_int = 2
                                           then '退票'
                                        when a.status_int = 3
                                           then '恢复'
                                     end as statusname,
                                     a.deptname_chr, h.lastname_vchr as doctorname_chr,
                                     case
                                        when a.balanceflag_int = 0
                                           then '未结帐 '
                                        when a.balanceflag_int = 1
                                           then '已结帐'
                                     end as balancename,
                                     to_char(a.recorddate_dat,'yyyy-mm-dd hh24:mi:ss') recorddate_dat, e.empno_chr || '[' || e.lastname_vchr || ']' as opremp_chr,
                                     f.empno_chr as balanceemp_chr, round(a.acctsum_mny,2) as acctsum_mny, round(a.loveheartacctsum_mny, 2) as loveheartacctsum_mny, round(a.sbsum_mny,2) as sbsum_mny,
                                     round(a.totalsum_mny,2) as totalsum_mny, a.outpatrecipeid_chr, a.seqid_chr, b.employer_vchr,a.recno_vchr, decode(a.selfhelp_int, 1, '凭证号', '发票号') as invoicestype_chr,f_getYBjzjlh(a.invoiceno_vchr) as jzjlh
                                from t_opr_outpatientrecipeinv a left join t_bse_patient b on a.patientid_chr = b.patientid_chr
                                and b.hjalririaid_chr = ?
                                left join t_bse_patientpaytype c on  a.paytypeid_chr = c.paytypeid_chr 
                                and c.hjalririaid_chr = ?
                                left join t_bse_patientcard d on a.patientid_chr = d.patientid_chr
                                and d.hjalririaid_chr = ?
                                left join t_bse_employee e on a.opremp_chr = e.empid_chr
                                and e.hjalririaid_chr = ?
                                left join t_bse_employee f on  a.balanceemp_chr = f.empid_chr
                                and f.hjalririaid_chr = ?
                                left join t_bse_employee h on a.doctorid_chr = h.empid_chr
                                and h.hjalririaid_chr = ?
                               where a.hjalririaid_chr = ?
 {0}
 and a.invdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                          and to_date (?, 'yyyy-mm-dd hh24:mi:ss')";
                    }
                    else
                    {
                        //按凭证号范围查询
                        if (p_strStratNum != "" && p_strEndNum != "")
                        {
                            // A non-empty start and end invoice number replace the condition from
                            // m_strGetCondition rather than adding to it, so the intType filter is
                            // dropped here. The comparison is on text: between '1' and '2' also
                            // takes '15' and '100'.
                            strCondition = " and a.invoiceno_vchr between '" + m_strEscapeSql(p_strStratNum) + "' and '" + m_strEscapeSql(p_strEndNum) + "' ";
                        }
                        // Compared with the "00005" layout, this adds Card_mny rounded to two
                        // places and leaves recno_vchr blank. seqid_chr is selected once here,
                        // right after invoiceno_vchr.
                        s_SQL = @"select d.patientcardid_chr, a.invoiceno_vchr, a.seqid_chr, c.paytypename_vchr, a.patientname_chr, b.sex_chr,
                                     '' as paytypename, to_char(a.invdate_dat,'yyyy-mm-dd hh24:mi:ss') invdate_dat,
                                     case
                                        when a.status_int = 1
                                           then '正常'
                                        when a.status_int = 2
                                           then '退票'
                                        when a.status_int = 3
                                           then '恢复'
                                     end as statusname,
                                     a.deptname_chr, h.lastname_vchr as doctorname_chr,
                                     case
                                        when a.balanceflag_int = 0
                                           then '未结帐 '
                                        when a.balanceflag_int = 1
                                           then '已结帐'
                                     end as balancename,
                                     to_char(a.recorddate_dat,'yyyy-mm-dd hh24:mi:ss') recorddate_dat, e.empno_chr || '[' || e.lastname_vchr || ']' as opremp_chr,
                                     f.empno_chr as balanceemp_chr, round(a.acctsum_mny,2) as acctsum_mny, round(a.loveheartacctsum_mny, 2) as loveheartacctsum_mny, round(a.sbsum_mny,2) as sbsum_mny,
                                     round(a.totalsum_mny,2) as totalsum_mny, a.outpatrecipeid_chr,b.employer_vchr,'' as recno_vchr, decode(a.selfhelp_int, 1, '凭证号', '发票号') as invoicestype_chr
                                ,Round(a.card_mny,2) As Card_mny ----------******添加充值卡
                                ,f_getYBjzjlh(a.invoiceno_vchr) as jzjlh
                                from t_opr_outpatientrecipeinv a left join t_bse_patient b on a.patientid_chr = b.patientid_chr
                                and b.hjalririaid_chr = ?
                                left join t_bse_patientpaytype c on a.paytypeid_chr = c.paytypeid_chr
                                and c.hjalririaid_chr = ?
                                left join t_bse_patientcard d on a.patientid_chr = d.patientid_chr
                                and d.hjalririaid_chr = ?
                                left join t_bse_employee e on a.opremp_chr = e.empid_chr
                                and e.hjalririaid_chr = ?
                                left join t_bse_employee f on a.balanceemp_chr = f.empid_chr
                                and f.hjalririaid_chr = ?
                                left join t_bse_employee h on a.doctorid_chr = h.empid_chr
                                and h.hjalririaid_chr = ?
                               where a.hjalririaid_chr = ?
 {0} 
 and a.invdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                          and to_date (?, 'yyyy-mm-dd hh24:mi:ss')";
                    }
                    s_SQL = string.Format(s_SQL, strCondition);
                    s_objHRPService = new clsHRPTableService();
                    IDataParameter[] s_daparms = null;
                    // Nine bind values: seven hjalriria ids for b, c, d, e, f, h and a, then the
                    // two date strings. The bounds are inclusive, so an end string at 00:00:00
                    // leaves out everything later that day.
                    s_objHRPService.CreateDatabaseParameter(9, out s_daparms);
                    s_daparms[0].Value = p_strHjalririaId;
                    s_daparms[1].Value = p_strHjalririaId;
                    s_daparms[2].Value = p_strHjalririaId;
                    s_daparms[3].Value = p_strHjalririaId;
                    s_daparms[4].Value = p_strHjalririaId;
                    s_daparms[5].Value = p_strHjalririaId;
                    s_daparms[6].Value = p_strHjalririaId;
                    //#25869 通过病历卡号查询信息慢
                    s_daparms[7].Value = strDateStart;
                    s_daparms[8].Value = strDateEnd;
                    s_lngRes = s_objHRPService.lngGetDataTableWithParameters(s_SQL, ref dt, s_daparms);
                    // The payment query gets only the intType condition. An invoice-number range
                    // set above does not reach it, so it can return seqids outside the range.
                    // Those rows never match a dt row in the merge below, so they change nothing.
                    strCondition = m_strGetPayTypeCondition(intType, p_strCondition);
                    #region 收费方式查询
                    //20130820 修改sql,将收费方式单独做处理
                    s_SQL = @"select --/*+ use_hash(a,i)*/
distinct a.seqid_chr,
         case
           when k.paytype_int = 0 then
            '现金'
           when k.paytype_int = 1 then
            '银行卡'
           when k.paytype_int = 2 then
            '支票'
           when k.paytype_int = 3 then
            '医保卡'
           when k.paytype_int = 4 then
            '微信支付'
           when k.paytype_int = 5 then
            '支付宝'
           when k.paytype_int = 6 then
            '充值卡'
           when k.paytype_int = 7 then
            '押金'--test2
         end as paytypename
     from t_opr_outpatientrecipeinv a left join t_bse_employee d on a.opremp_chr=d.empid_chr
     and d.hjalririaid_chr = ?
     left join t_bse_patientpaytype c on a.paytypeid_chr=c.paytypeid_chr
     and c.hjalririaid_chr = ?
     left join t_bse_employee e on a.balanceemp_chr=e.empid_chr
     and e.hjalririaid_chr = ?
     left join  t_bse_employee f on a.doctorid_chr=f.empid_chr
     and f.hjalririaid_chr = ?,
       t_opr_chargedefinv        i,
       t_opr_charge              j,
       t_opr_payment             k,
       t_bse_patientcard         b
 where a.invoiceno_vchr = i.invoiceno_vchr
   and i.chargeno_chr = j.chargeno_chr
   and j.chargeno_chr = k.chargeno_vchr
   and b.status_int > 0
   and a.patientid_chr=b.patientid_chr
   and i.hjalririaid_chr = ?
   and j.hjalririaid_chr = ?
   and k.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   {0}
   and a.hjalririaid_chr = ?
and a.invdate_dat between
       to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.invdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    s_SQL = string.Format(s_SQL, strCondition);
                    // Thirteen values in text order. First come four hjalriria ids in the join
                    // clauses (d, c, e, f), then four for i, j, k and b, then one for a after the
                    // condition. Last come start and end for the to_timestamp range and again for
                    // the to_date range.
                    s_objHRPService.CreateDatabaseParameter(13, out s_daparms);
                    s_daparms[0].Value = p_strHjalririaId;
                    s_daparms[1].Value = p_strHjalririaId;
                    s_daparms[2].Value = p_strHjalririaId;
                    s_daparms[3].Value = p_strHjalririaId;
                    s_daparms[4].Value = p_strHjalririaId;
                    s_daparms[5].Value = p_strHjalririaId;
                    s_daparms[6].Value = p_strHjalririaId;
                    s_daparms[7].Value = p_strHjalririaId;
                    s_daparms[8].Value = p_strHjalririaId;
                    //#25869 通过病历卡号查询信息慢
                    s_daparms[9].Value = strDateStart;
                    s_daparms[10].Value = strDateEnd;
                    s_daparms[11].Value = strDateStart;
                    s_daparms[12].Value = strDateEnd;
                    s_lngRes = s_objHRPService.lngGetDataTableWithParameters(s_SQL, ref dtPayment, s_daparms);
                    #endregion
                }
                //发票查询处理处方拆分问题
                string temp_seqid = string.Empty;
                // Groups payment-method names by seqid_chr. The payment query has no order by, so
                // names are joined in whatever order the rows come back.
                Dictionary<string, string> dicTmp = new Dictionary<string, string>(dtPayment.Rows.Count);
                int temp_Count = dtPayment.Rows.Count;
                DataRow rowDT = null;
                // Example: rows (S1, 现金), (S1, 微信支付), (S2, 支付宝) give S1 → "现金,微信支付" and S2 →
                // "支付宝". A null paytypename becomes an empty string through ToString, which can
                // produce text such as ",现金".
                for (int ii = 0; ii < temp_Count; ii++)
                {
                    rowDT = dtPayment.Rows[ii];
                    if (dicTmp.ContainsKey(rowDT["seqid_chr"].ToString()))
                    {
                        dicTmp[rowDT["seqid_chr"].ToString()] = dicTmp[rowDT["seqid_chr"].ToString()] + "," + rowDT["paytypename"].ToString();
                    }
                    else
                    {
                        dicTmp.Add(rowDT["seqid_chr"].ToString(), rowDT["paytypename"].ToString());
                    }
                }
                // Every invoice row whose seqid_chr has an entry receives the joined names, and
                // other rows keep the blank paytypename from the SQL. Several invoices sharing one
                // seqid_chr all get the same text.
                for (int ii = 0; ii < dt.Rows.Count; ii++)
                {
                    DataRow row = dt.Rows[ii];
                    temp_seqid = row["seqid_chr"].ToString();
                    if (dicTmp.ContainsKey(temp_seqid))
                    {
                        row["paytypename"] = dicTmp[temp_seqid].ToString();
                    }
                }
                dicTmp.Clear();
                dicTmp = null;
                // Marks the rows as unchanged, so the filled-in paytypename values do not show up
                // as pending changes through GetChanges or RowState.
                dt.AcceptChanges();
                #endregion
            }
            catch (Exception objEx)
            {
                // Only logged. dt and dtPayment keep whatever was loaded before the failure, and
                // the return value is the last code assigned to s_lngRes.
                string tmpmessage = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                s_objHRPService.Dispose();
                s_objHRPService = null;
            }
            return s_lngRes;
        }
        //查询条件
        private string m_strGetCondition(int intType, string p_strCondition)
        {
            // Builds the free-text filter for the invoice queries of m_lngGetChargeByDate and
            // m_lngGetChargeByempid. Qualified names follow those queries' aliases: h doctor, e
            // operator, f balance employee. The unqualified names must resolve to a single joined
            // table.
            String strCondition = "";
            // -1 means no filter. A null or empty text also means no filter, so any intType with a
            // blank search box returns every invoice in the date range.
            if (intType == -1)
            {
                return strCondition;
            }
            if (string.IsNullOrEmpty(p_strCondition))
            {
                return strCondition;
            }
            // The value is trimmed and its quotes doubled because it is pasted inside a quoted
            // literal. Example: " O'Li " becomes O''Li, giving patientname_chr like 'O''Li%'. Only
            // quotes are handled, so a % or _ in the input still acts as a like wildcard.
            string strValue = m_strEscapeSql(p_strCondition.Trim());
            // Case 0 is an exact card match, and cases 1 to 8 are prefix matches. An intType
            // outside -1 to 8 matches no case and yields an empty filter.
            switch (intType)
            {
                case 0:
                    strCondition = " and patientcardid_chr = '" + strValue + "'";
                    break;
                case 1:
                    strCondition = " and  invoiceno_vchr like '" + strValue + "%'";
                    break;
                case 2:
                    strCondition = " and  paytypename_vchr like '" + strValue + "%'";
                    break;
                case 3:
                    strCondition = " and  patientname_chr like '" + strValue + "%'";
                    break;
                case 4:
                    strCondition = " and  deptname_chr like '" + strValue + "%'";
                    break;
                case 5:
                    strCondition = " and  h.lastname_vchr like '" + strValue + "%'";
                    break;
                case 6:
                    // Matches either the operator's staff number or name as a prefix. The
                    // parentheses keep the or inside the surrounding and chain.
                    strCondition = " and  (e.empno_chr  like '" + strValue + "%' or  e.lastname_vchr like '" + strValue + "%')";
                    break;
                case 7:
                    strCondition = " and  f.empno_chr like '" + strValue + "%'";
                    break;
                case 8:// 处方单号
                    strCondition = " and  outpatrecipeid_chr like '" + strValue + "%'";
                    break;
            }
            return strCondition;
        }
        //查询条件
        private string m_strGetPayTypeCondition(int intType, string p_strCondition)
        {
            // Same mapping as m_strGetCondition, written for the payment queries' aliases: b card,
            // c pay type, d operator, e balance employee, f doctor. A case added to one helper
            // needs its twin in the other, or the invoice and payment queries filter different
            // rows.
            String strCondition = "";
            if (intType == -1)
            {
                return strCondition;
            }
            if (string.IsNullOrEmpty(p_strCondition))
            {
                return strCondition;
            }
            string strValue = m_strEscapeSql(p_strCondition.Trim());
            switch (intType)
            {
                case 0:
                    strCondition = " and b.patientcardid_chr = '" + strValue + "'";
                    break;
                case 1:
                    strCondition = " and  a.invoiceno_vchr like '" + strValue + "%'";
                    break;
                case 2:
                    strCondition = " and  c.paytypename_vchr like '" + strValue + "%'";
                    break;
                case 3:
                    strCondition = " and  a.patientname_chr like '" + strValue + "%'";
                    break;
                case 4:
                    strCondition = " and  a.deptname_chr like '" + strValue + "%'";
                    break;
                case 5:
                    strCondition = " and  f.lastname_vchr like '" + strValue + "%'";
                    break;
                case 6:
                    strCondition = " and  ( d.empno_chr  like '" + strValue + "%' or  d.lastname_vchr like '" + strValue + "%')";
                    break;
                case 7:
                    strCondition = " and  e.empno_chr like '" + strValue + "%'";
                    break;
                case 8:// 处方单号
                    strCondition = " and   a.outpatrecipeid_chr like '" + strValue + "%'";
                    break;
            }
            return strCondition;
        }
        //转义SQL字符串中的单引号
        private string m_strEscapeSql(string p_strValue)
        {
            // Null passes through unchanged. Concatenating null into the SQL text adds nothing, so
            // the literal comes out empty.
            return p_strValue == null ? p_strValue : p_strValue.Replace("'", "''");
        }
        #endregion

        /// <summary>
        /// 根据经办人查询
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="strDateStart"></param>
        /// <param name="strDateEnd"></param>
        /// <param name="intType"></param>
        /// <param name="p_strCondition"></param>
        /// <param name="empid"></param>
        /// <param name="p_strStratNum"></param>
        /// <param name="p_strEndNum"></param>
        /// <param name="dtPayment"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetChargeByempid(IPrincipal objPri, String p_strHjalririaId, String strDateStart,
                String strDateEnd, int intType, String p_strCondition, String empid, String p_strStratNum, String p_strEndNum, out DataTable dt, out DataTable dtPayment)
        {
            // Both output tables exist before the privilege check, so an early return or an
            // exception leaves empty tables rather than null.
            dt = new DataTable();
            dtPayment = new DataTable();
            clsHRPTableService s_objHRPService = null;
            string s_SQL = string.Empty;
            string IsShowIpdCard = string.Empty;

            Int64 s_lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetChargeByempid");
            if (s_lngRes < 0)
            {
                return s_lngRes;

            }
            s_objHRPService = s_objHRPService = new clsHRPTableService();
            // The same system parameter as in m_lngGetChargeByDate picks the layout. This method
            // has no hjalriria-specific branch, so every hjalriria uses the ANSI-join queries with
            // bound hjalriria ids.
            IsShowIpdCard = s_objHRPService.m_strGetSysParaValue("1006", p_strHjalririaId);
            string strCondition = "";//查询条件
            strCondition = m_strGetCondition(intType, p_strCondition);
            if (IsShowIpdCard == "00005")
            {
                // Same columns as the date query's "00005" layout for ordinary hjalririas, further
                // limited to invoices where empid is either the operator or the recorder.
                // p_strStratNum and p_strEndNum are not used in this layout.
                s_SQL = @"select d.patientcardid_chr, a.invoiceno_vchr, a.seqid_chr, c.paytypename_vchr, a.patientname_chr, b.sex_chr,
                                     '' as paytypename, to_char(a.invdate_dat,'yyyy-mm-dd hh24:mi:ss') invdate_dat, 
                                     case
                                        when a.status_int = 1
                                           then '正常'
                                        when a.status_int = 2
                                           then '退票'
                                        when a.status_int = 3
                                           then '恢复'
                                     end as statusname,
                                     a.deptname_chr, h.lastname_vchr as doctorname_chr,
                                     case
                                        when a.balanceflag_int = 0
                                           then '未结帐 '
                                        when a.balanceflag_int = 1
                                           then '已结帐'
                                     end as balancename,
                                     to_char(a.recorddate_dat,'yyyy-mm-dd hh24:mi:ss') recorddate_dat, e.empno_chr || '[' || e.lastname_vchr || ']' as opremp_chr,
                                     f.empno_chr as balanceemp_chr, round(a.acctsum_mny,2) as acctsum_mny, round(a.loveheartacctsum_mny,2) as loveheartacctsum_mny, round(a.sbsum_mny,2) as sbsum_mny,
                                     round(a.totalsum_mny,2) as totalsum_mny, a.outpatrecipeid_chr, a.seqid_chr, b.employer_vchr,a.recno_vchr,decode(a.selfhelp_int, 1, '凭证号', '发票号') as invoicestype_chr,f_getYBjzjlh(a.invoiceno_vchr) as jzjlh
                                from t_opr_outpatientrecipeinv a left join t_bse_patient b on a.patientid_chr = b.patientid_chr
                                and b.hjalririaid_chr = ?
                                left join t_bse_patientpaytype c on a.paytypeid_chr = c.paytypeid_chr
                                and c.hjalririaid_chr = ?
                                left join t_bse_patientcard d on a.patientid_chr = d.patientid_chr
                                and d.hjalririaid_chr = ?
                                left join t_bse_employee e on a.opremp_chr = e.empid_chr
                                and e.hjalririaid_chr = ?
                                left join t_bse_employee f on a.balanceemp_chr = f.empid_chr
                                and f.hjalririaid_chr = ?
                                left join t_bse_employee h on a.doctorid_chr = h.empid_chr
                                and h.hjalririaid_chr = ?
                               where a.hjalririaid_chr = ?
                                 {0}
                                 and a.invdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                          and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                 and (a.opremp_chr = ? or a.recordemp_chr = ?)";

            }
            else
            {
                //按凭证号范围查询
                if (p_strStratNum != "" && p_strEndNum != "")
                {
                    // As in the date query, a given invoice-number range replaces the intType
                    // condition rather than joining it.
                    strCondition = " and a.invoiceno_vchr between '" + m_strEscapeSql(p_strStratNum) + "' and '" + m_strEscapeSql(p_strEndNum) + "' ";
                }
                // Same columns as the date query's non-"00005" layout, including Card_mny and
                // jzjlh, with the same empid condition on operator or recorder.
                s_SQL = @"select d.patientcardid_chr, a.invoiceno_vchr, a.seqid_chr, c.paytypename_vchr, a.patientname_chr, b.sex_chr,
                                     '' as paytypename, to_char(a.invdate_dat,'yyyy-mm-dd hh24:mi:ss') invdate_dat, 
                                     case
                                        when a.status_int = 1
                                           then '正常'
                                        when a.status_int = 2
                                           then '退票'
                                        when a.status_int = 3
                                           then '恢复'
                                     end as statusname,
                                     a.deptname_chr, h.lastname_vchr as doctorname_chr,
                                     case
                                        when a.balanceflag_int = 0
                                           then '未结帐 '
                                        when a.balanceflag_int = 1
                                           then '已结帐'
                                     end as balancename,
                                     to_char(a.recorddate_dat,'yyyy-mm-dd hh24:mi:ss') recorddate_dat, e.empno_chr || '[' || e.lastname_vchr || ']' as opremp_chr,
                                     f.empno_chr as balanceemp_chr, round(a.acctsum_mny,2) as acctsum_mny, round(a.loveheartacctsum_mny,2) as loveheartacctsum_mny, round(a.sbsum_mny,2) as sbsum_mny,
                                     round(a.totalsum_mny,2) as totalsum_mny, a.outpatrecipeid_chr, a.seqid_chr, b.employer_vchr,'' as recno_vchr,decode(a.selfhelp_int, 1, '凭证号', '发票号') as invoicestype_chr
                                ,Round(a.card_mny,2) As Card_mny ----------******添加充值卡
                                ,f_getYBjzjlh(a.invoiceno_vchr) as jzjlh
from t_opr_outpatientrecipeinv a left join t_bse_patient b on a.patientid_chr = b.patientid_chr
                                and b.hjalririaid_chr = ?
                                left join t_bse_patientpaytype c on a.paytypeid_chr = c.paytypeid_chr
                                and c.hjalririaid_chr = ?
                                left join t_bse_patientcard d on a.patientid_chr = d.patientid_chr
                                and d.hjalririaid_chr = ?
                                left join t_bse_employee e on a.opremp_chr = e.empid_chr
                                and e.hjalririaid_chr = ?
                                left join t_bse_employee f on a.balanceemp_chr = f.empid_chr
                                and f.hjalririaid_chr = ?
                                left join t_bse_employee h on a.doctorid_chr = h.empid_chr
                                and h.hjalririaid_chr = ?
                               where a.hjalririaid_chr = ?
                                 {0}
                                 and a.invdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                          and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                 and (a.opremp_chr = ? or a.recordemp_chr = ?)";
            }
            try
            {
                s_SQL = string.Format(s_SQL, strCondition);
                s_objHRPService = new clsHRPTableService();
                IDataParameter[] s_daparms = null;
                // Eleven values: seven hjalriria ids, the two date strings, then empid twice for
                // opremp_chr or recordemp_chr.
                s_objHRPService.CreateDatabaseParameter(11, out s_daparms);
                s_daparms[0].Value = p_strHjalririaId;
                s_daparms[1].Value = p_strHjalririaId;
                s_daparms[2].Value = p_strHjalririaId;
                s_daparms[3].Value = p_strHjalririaId;
                s_daparms[4].Value = p_strHjalririaId;
                s_daparms[5].Value = p_strHjalririaId;
                s_daparms[6].Value = p_strHjalririaId;
                //#25869 通过病历卡号查询信息慢
                s_daparms[7].Value = strDateStart;
                s_daparms[8].Value = strDateEnd;
                s_daparms[9].Value = empid;
                s_daparms[10].Value = empid;
                s_lngRes = s_objHRPService.lngGetDataTableWithParameters(s_SQL, ref dt, s_daparms);
                // The payment query gets only the intType condition, so an invoice-number range
                // set above does not narrow it.
                strCondition = m_strGetPayTypeCondition(intType, p_strCondition);
                #region 收费方式查询
                //20130820 修改sql,将收费方式单独做处理
                s_SQL = @"select /*+ use_hash(a,i)*/
                                    distinct a.seqid_chr,
                                             case
                                               when k.paytype_int = 0 then
                                                '现金'
                                               when k.paytype_int = 1 then
                                                '银行卡'
                                               when k.paytype_int = 2 then
                                                '支票'
                                               when k.paytype_int = 3 then
            '医保卡'
           when k.paytype_int = 4 then
            '微信支付'
           when k.paytype_int = 5 then
            '支付宝'
           when k.paytype_int = 6 then
            '充值卡'
           when k.paytype_int = 7 then
            '押金'--test3
                                             end as paytypename
                                      from t_opr_outpatientrecipeinv a
                                      left join t_bse_employee d
                                        on a.opremp_chr = d.empid_chr
                                       and d.hjalririaid_chr = ?
                                      left join t_bse_patientpaytype c
                                        on a.paytypeid_chr = c.paytypeid_chr
                                       and c.hjalririaid_chr = ?
                                      left join t_bse_employee e
                                        on a.balanceemp_chr = e.empid_chr
                                       and e.hjalririaid_chr = ?
                                      left join t_bse_employee f
                                        on a.doctorid_chr = f.empid_chr
                                       and f.hjalririaid_chr = ?, t_opr_chargedefinv i, t_opr_charge j,
                                     t_opr_payment k, t_bse_patientcard b
                                     where a.invoiceno_vchr = i.invoiceno_vchr
                                       and i.chargeno_chr = j.chargeno_chr
                                       and j.chargeno_chr = k.chargeno_vchr
                                       and b.status_int in (1,3)
                                       and a.patientid_chr = b.patientid_chr
                                     {0}
                                       and a.hjalririaid_chr = ?
                                       and i.hjalririaid_chr = ?
                                       and j.hjalririaid_chr = ?
                                       and k.hjalririaid_chr = ?
                                       and b.hjalririaid_chr = ?
                                       and a.invdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                       and (a.opremp_chr = ? or a.recordemp_chr = ?)";
                s_SQL = string.Format(s_SQL, strCondition);
                // Thirteen values: four join-clause hjalriria ids, five for a, i, j, k and b, the
                // two date strings, then empid twice.
                s_objHRPService.CreateDatabaseParameter(13, out s_daparms);
                s_daparms[0].Value = p_strHjalririaId;
                s_daparms[1].Value = p_strHjalririaId;
                s_daparms[2].Value = p_strHjalririaId;
                s_daparms[3].Value = p_strHjalririaId;
                s_daparms[4].Value = p_strHjalririaId;
                s_daparms[5].Value = p_strHjalririaId;
                s_daparms[6].Value = p_strHjalririaId;
                s_daparms[7].Value = p_strHjalririaId;
                s_daparms[8].Value = p_strHjalririaId;
                //#25869 通过病历卡号查询信息慢
                s_daparms[9].Value = strDateStart;
                s_daparms[10].Value = strDateEnd;
                s_daparms[11].Value = empid;
                s_daparms[12].Value = empid;
                // As in the date query, the caller gets this payment query's code, not the invoice
                // query's.
                s_lngRes = s_objHRPService.lngGetDataTableWithParameters(s_SQL, ref dtPayment, s_daparms);
                string strCharge = string.Empty;
                string strValue = string.Empty;
                DataRow[] drpay;
                int i;
                // For each invoice row, the payment rows with the same seqid_chr are collected
                // with DataTable.Select. Each name is trimmed and followed by a comma. Unlike
                // m_lngGetChargeByDate, this uses no dictionary.
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    strValue = string.Empty;
                    strCharge = dt.Rows[i]["seqid_chr"].ToString();
                    // The seqid value is placed inside quotes in a DataTable filter expression, so
                    // it is compared as text.
                    drpay = dtPayment.Select("seqid_chr = '" + strCharge + "'");
                    if (drpay.Length > 0)
                    {
                        for (int j = 0; j < drpay.Length; j++)
                        {
                            strValue += drpay[j]["paytypename"].ToString().Trim() + ",";
                        }
                        // Cutting one character is valid because this runs only after at least one
                        // name and its comma were appended. Example: 现金 and 银行卡 build "现金,银行卡,"
                        // which becomes "现金,银行卡".
                        strValue = strValue.Substring(0, strValue.Length - 1);
                        // dt is not passed to AcceptChanges in this method, so the rows given a
                        // paytypename stay marked as modified.
                        dt.Rows[i]["paytypename"] = strValue;
                    }
                }
                #endregion
            }
            catch (Exception objEx)
            {
                // Only logged. The caller gets the last code in s_lngRes and whatever rows were
                // loaded before the failure.
                string tmpmessage = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                s_objHRPService.Dispose();
                s_objHRPService = null;
            }
            return s_lngRes;
        }

        /// <summary>
        /// Lists departments of one hjalriria whose attributeid is '0000002' and whose
        /// inpatientoroutpatient_int is 0 or 2. A logged error returns 0.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetOpDept(String p_strHjalririaID, out DataTable p_dtbDept)
        {
            // Created up front so the caller gets an empty table if the query throws.
            p_dtbDept = new DataTable();
            long lngRes = 0;

            String strOPDept = @"select t.code_vchr, t.deptname_vchr, t.pycode_chr, t.wbcode_chr, t.deptid_chr
                                      from t_bse_deptdesc t
                                     where t.attributeid = '0000002'
                                       and (t.inpatientoroutpatient_int = 0 or t.inpatientoroutpatient_int = 2)
                                       and t.hjalririaid_chr = ?";

            List<String> arrSQL = new List<String>();

            clsHRPTableService objHrptabSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParm = null;
                // One bound value, the hjalriria id. The attribute and in/outpatient filters are
                // literals in the SQL.
                objHrptabSvc.CreateDatabaseParameter(1, out objParm);
                objParm[0].Value = p_strHjalririaID;
                lngRes = objHrptabSvc.lngGetDataTableWithParameters(strOPDept, ref p_dtbDept, objParm);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHrptabSvc.Dispose();
                objHrptabSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Lists staff with prescription right and status_int 1 who belong to a department in the
        /// given hjalriria, optionally limited to one department. distinct drops repeats when a
        /// doctor belongs to several departments, and deptid_chr is returned as a blank constant so
        /// it cannot split those rows. The exists check requires the membership's department to
        /// have a t_bse_deptdesc row. Rows are sorted by empno_chr. No privilege check runs here.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetOPDoctor(string p_strDeptId, String p_strHjalririaID, out DataTable dtbTemp)
        {
            dtbTemp = new DataTable();
            long lngRes = 0;

            clsHRPTableService objHRPService = null;
            IDataParameter[] objParms = null;

            string strSql = @"select  distinct a.empno_chr, a.lastname_vchr, a.pycode_chr, a.wbcode_vchr, a.empid_chr, '' as deptid_chr
                                from t_bse_employee a, t_bse_deptemp b
                               where a.hasprescriptionright_chr = 1
                                 and a.empid_chr = b.empid_chr
                                 and a.status_int = 1
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 {0}
                                 and exists(select 1 from t_bse_deptdesc b1 where b1.deptid_chr = b.deptid_chr)
                            order by empno_chr";

            // Values are added in the order their ? marks appear: two hjalriria ids, then the
            // department id only when one is given. The parameter count is therefore 2 or 3.
            List<String> arrSQL = new List<String>();
            arrSQL.Add(p_strHjalririaID);
            arrSQL.Add(p_strHjalririaID);

            string strOPDept = string.Empty;
            // Null and empty both skip the department filter. A given id is bound as a parameter,
            // not pasted into the SQL.
            if (!string.IsNullOrEmpty(p_strDeptId))
            {
                strOPDept += " and b.deptid_chr = ?";
                arrSQL.Add(p_strDeptId);
            }

            // {0} becomes either nothing or " and b.deptid_chr = ?", which matches the optional
            // third list entry.
            strSql = string.Format(strSql, strOPDept);

            try
            {
                objHRPService = new clsHRPTableService();
                // The array size follows the list, so the number of ? marks and bound values stays
                // the same in both cases.
                objHRPService.CreateDatabaseParameter(arrSQL.Count, out objParms);
                for (int i = 0; i < arrSQL.Count; i++)
                {
                    objParms[i].Value = arrSQL[i];
                }
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, ref dtbTemp, objParms);
            }
            catch (Exception ex)
            {
                string tmpmsg = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPService.Dispose();
                objHRPService = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 获取结算方式
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbPayType"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetPatientPayType(String p_strHjalririaID, out DataTable p_dtbPayType)
        {
            long lngRes = 0;
            // Starts as null and is passed by ref. If creating the helper or its parameters throws
            // before the fill, the caller receives null rather than an empty table.
            p_dtbPayType = null;
            string strSql = @"select t.paytypeid_chr, t.paytypename_vchr, t.paytypeno_vchr
                                          from t_bse_patientpaytype t
                                         where t.isusing_num = 1
                                         and t.hjalririaid_chr = ?
                                         order by t.paytypeid_chr";

            clsHRPTableService s_objHRPService = null;
            try
            {
                s_objHRPService = new clsHRPTableService();
                IDataParameter[] objParm = null;
                s_objHRPService.CreateDatabaseParameter(1, out objParm);
                objParm[0].Value = p_strHjalririaID;
                lngRes = s_objHRPService.lngGetDataTableWithParameters(strSql, ref p_dtbPayType, objParm);
            }
            catch (Exception ex)
            {
                string tmpmessage = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                s_objHRPService.Dispose();
                s_objHRPService = null;
            }

            // lngRes starts at 0 and only the query call changes it, so a logged exception returns
            // 0.
            return lngRes;
        }
        /// <summary>
        /// 通过银行卡号查询出病历卡号
        /// </summary>
        /// <param name="p_strBankCardNo"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetPatientCardID(string p_strBankCardNo, out DataTable dtResult)
        {
            // Starts at -1, so any exception before the query returns, including a null bank card
            // number failing at Trim, gives -1 with dtResult still null.
            long lngRes = -1;
            dtResult = null;
            clsHRPTableService s_objHRPService = null;
            string strSql = string.Empty;
            try
            {
                // The trimmed number is matched against bindings that are both effective and
                // active. There is no hjalriria filter, and several qualifying bindings give
                // several rows.
                strSql = @"select t.patientcardid_chr
                                  from t_opr_shm_bankcardbinding t
                                 where t.bankcardno_chr = ?
                                   and t.iseffective = 1
                                   and t.status_int = 1";
                s_objHRPService = new clsHRPTableService();
                IDataParameter[] objParm = null;
                s_objHRPService.CreateDatabaseParameter(1, out objParm);
                objParm[0].Value = p_strBankCardNo.Trim();
                lngRes = s_objHRPService.lngGetDataTableWithParameters(strSql, ref dtResult, objParm);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(ex, true);
            }
            finally
            {
                // The null check covers a failure in the helper's constructor, which leaves
                // s_objHRPService unassigned.
                if (s_objHRPService != null)
                {
                    s_objHRPService.Dispose();
                    s_objHRPService = null;
                }
            }
            return lngRes;
        }
    }
}
