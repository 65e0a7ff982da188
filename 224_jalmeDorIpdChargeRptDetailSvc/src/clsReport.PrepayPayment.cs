/*
 * Builds and runs the SQL queries behind an inpatient prepayment settlement detail report:
 * payment-method totals per charge invoice, prepayment receipts, and prepayment refunds together
 * with prepayments cleared against charges. Each public method follows the same order. It checks
 * the caller's privilege, escapes the strings spliced into the SQL text, and picks one of two SQL
 * texts by intIsRijie. It then fills the [strTemp] placeholders and the positional ? parameters,
 * runs the query through clsHRPTableService and logs any exception. The methods share no state,
 * and the result is a status code plus an out DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Principal;

using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using System.EnterpriseServices;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    public partial class clsReport : clsMiddleTierBase
    {
        /// <summary>
        /// Doubles every single quote so a value spliced between quotes in the SQL stays one string
        /// literal, for example O'Neil becomes O''Neil; a null input returns null instead of
        /// throwing.
        /// </summary>
        private static string m_strEscapeSqlLiteral(string p_strValue)
        {
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// 申请住院预交金结算明细交易结算方式
        /// </summary>
        /// <param name="intIsRijie">1 为日结 2为应缴款汇总</param>
        public long m_lngGetChargePayment(IPrincipal p_objPrincipal, int intIsRijie, string p_strStartDate, string p_strEndDate, string p_strOperemp, out DataTable p_dtbResult, string[] p_strPayTypeIdArr, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = string.Empty;
            p_dtbResult = null;
            // A negative privilege result ends the call with -1 and leaves p_dtbResult null,
            // before any SQL is built.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetChargePayment");
            if (lngRes < 0)
                return -1;
            // The hjalriria id is concatenated into the SQL text rather than bound as a parameter,
            // so it must be escaped before any query text is built.
            p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);
            // Only the first four pay type ids are read, in a fixed order: element 0 feeds the
            // zhibao column, 1 gongshang, 2 danweijiz and 3 nongbao, each through its own decode
            // on b.paytypeid_chr.
            string[] strPayTypeIdArr = new string[4];
            for (int i = 0; i < 4; i++)
                strPayTypeIdArr[i] = m_strEscapeSqlLiteral(p_strPayTypeIdArr[i]);
            // Only the value 1 selects the first SQL text, which filters charges by b.recdate_dat;
            // any other value, not just 2, falls to the second text, which filters by
            // b.operdate_dat.
            if (intIsRijie == 1)
            {
                // The inner select gives each charge row a signed amount: type_int 1 keeps
                // totalsum_mny and type_int 2 negates it. It also routes acctsum_mny into one of
                // four columns by pay type id. The (+) on c and d, including on their hjalririaid
                // filters, keeps charges that have no invoice rows. Rows are grouped per invoice,
                // charge and status. Scalar subqueries then pull payment sums from
                // t_opr_bih_payment per charge by paytype_int (1, 2, 3, 0). Example: hj 500,
                // yinhangka 100, zhipiao null, four account columns summing 150 and yujiaojin 200
                // gives xianjin 250 and shishouxianjin 50.
                strSql = "select tf.invoiceno_vchr,\r\n       tf.zs,\r\n       tf.hj,\r\n       nvl((tf.hj - nvl(tf.yinhangka, 0) - nvl(tf.zhipiao, 0) -  (tf.zhibao + tf.gongshang + tf.danweijiz + tf.nongbao)),0) as xianjin,\r\n       tf.shishouxianjin + tf.yujiaojin  as xianjin1,\r\n       nvl(tf.zhipiao, 0) as zhipiao,\r\n       nvl(tf.yinhangka, 0) as yinhangka,\r\n       nvl(tf.yujiaojin, 0) as yujiaojin,\r\n       nvl((tf.hj - nvl(tf.yinhangka, 0) - nvl(tf.zhipiao, 0) - (tf.zhibao + tf.gongshang + tf.danweijiz + tf.nongbao)-nvl(tf.yujiaojin, 0)),0) as shishouxianjin,\r\n       nvl(tf.yujiaojinzhaorui, 0) as yujiaojinzhaorui,\r\n        nvl(tf.xianjinzhaorui, 0) as xianjinzhaorui,\r\n       nvl(tf.status_int, 0) as status_int,\r\n       tf.yinhangkasum, tf.zhibao,\r\n       tf.gongshang,\r\n       tf.danweijiz,\r\n       tf.nongbao\r\n  from (select t.invoiceno_vchr,\r\n               decode(t.status_int, 1, 1, 2, 0) as zs,\r\n               sum(t.totalsum_mny) as hj,\r\n               (select nvl(sum(xj.paysum_mny - xj.refusum_mny), 0) as xianjin\r\n                  from t_opr_bih_payment xj\r\n                 where xj.chargeno_vchr = t.chargeno_chr\r\n                   and xj.paytype_int = 1 and xj.hjalririaid_chr='" + p_strHjalririaID + "') as shishouxianjin,\r\n               (select sum(zp.paysum_mny - zp.refusum_mny) as zhipiao\r\n                  from t_opr_bih_payment zp\r\n                 where zp.chargeno_vchr = t.chargeno_chr\r\n                   and zp.paytype_int = 2 and zp.hjalririaid_chr='" + p_strHjalririaID + "') as zhipiao,\r\n               (select sum(yhk.paysum_mny - yhk.refusum_mny) as yinhangka\r\n                  from t_opr_bih_payment yhk\r\n                 where yhk.chargeno_vchr = t.chargeno_chr\r\n                   and yhk.paytype_int = 3 and yhk.hjalririaid_chr='" + p_strHjalririaID + "') as yinhangka,\r\n               (select yjk.paysum_mny as yujiaojin\r\n                  from t_opr_bih_payment yjk\r\n                 where yjk.chargeno_vchr = t.chargeno_chr\r\n                   and yjk.paytype_int = 0 and yjk.hjalririaid_chr='" + p_strHjalririaID + "') as yujiaojin,\r\n               (select sum(yjk.refusum_mny) as yujiaojinzhaorui\r\n                  from t_opr_bih_payment yjk\r\n                 where yjk.chargeno_vchr = t.chargeno_chr\r\n                   and yjk.paytype_int = 0 and yjk.hjalririaid_chr='" + p_strHjalririaID + "') as yujiaojinzhaorui,\r\n                    (select sum(yjk.refusum_mny) as xianjinzhaorui\r\n                  from t_opr_bih_payment yjk\r\n                 where yjk.chargeno_vchr = t.chargeno_chr\r\n                   and yjk.paytype_int = 1 and yjk.hjalririaid_chr='" + p_strHjalririaID + "') as xianjinzhaorui,\r\n               t.status_int,\r\n               (select count(yhk.chargeno_vchr) as yinhangkasum\r\n                  from t_opr_bih_payment yhk\r\n                 where yhk.chargeno_vchr = t.chargeno_chr\r\n                   and yhk.paytype_int = 3 and yhk.hjalririaid_chr='" + p_strHjalririaID + "') as yinhangkasum,\r\n    sum(t.zhibao) zhibao,\r\n               sum(t.gongshang) gongshang,\r\n               sum(t.danweijiz) danweijiz,\r\n               sum(t.nongbao) nongbao\r\n          from ((select b.chargeno_chr,\r\n                        d.invoiceno_vchr,\r\n                        decode(b.type_int,\r\n                               1,\r\n                               d.totalsum_mny,\r\n                               2,\r\n                               -d.totalsum_mny) as totalsum_mny,\r\n                          decode(b.paytypeid_chr, '" + strPayTypeIdArr[0] + "', d.acctsum_mny, 0) as zhibao,\r\n                        decode(b.paytypeid_chr,  '" + strPayTypeIdArr[1] + "', d.acctsum_mny, 0) as gongshang,\r\n                        decode(b.paytypeid_chr,  '" + strPayTypeIdArr[2] + "', d.acctsum_mny, 0) as danweijiz,\r\n                        decode(b.paytypeid_chr,  '" + strPayTypeIdArr[3] + "', d.acctsum_mny, 0) as nongbao,\r\n                        b.type_int    as status_int\r\n                   from t_opr_bih_charge       b,\r\n                        t_opr_bih_chargedefinv c,\r\n                        t_opr_bih_invoice2     d\r\n                  where b.chargeno_chr = c.chargeno_chr(+)\r\n                    and c.invoiceno_vchr = d.invoiceno_vchr(+)\r\n and b.hjalririaid_chr='" + p_strHjalririaID + "' and c.hjalririaid_chr(+)='" + p_strHjalririaID + "' and d.hjalririaid_chr(+)='" + p_strHjalririaID + "'\r\n                    [strTemp]         \r\n                    and b.recdate_dat between ? and ?)) t\r\n         group by t.invoiceno_vchr, t.chargeno_chr, t.status_int) tf\r\n order by tf.invoiceno_vchr";
            }
            else
            {
                // Same shape as the first text, but dated by b.operdate_dat and without the
                // xianjin1 and xianjinzhaorui columns, so the two branches return different column
                // sets.
                strSql = "select tf.invoiceno_vchr,\r\n       tf.zs,\r\n       tf.hj,\r\n       nvl((tf.hj - nvl(tf.yinhangka, 0) - nvl(tf.zhipiao, 0) - (tf.zhibao + tf.gongshang + tf.danweijiz + tf.nongbao)),0) as xianjin,\r\n       nvl(tf.zhipiao, 0) as zhipiao,\r\n       nvl(tf.yinhangka, 0) as yinhangka,\r\n       nvl(tf.yujiaojin, 0) as yujiaojin,\r\n       nvl((tf.hj - nvl(tf.yinhangka, 0) - nvl(tf.zhipiao, 0) - (tf.zhibao + tf.gongshang + tf.danweijiz + tf.nongbao)-nvl(tf.yujiaojin, 0)),0) as shishouxianjin,\r\n       nvl((tf.yujiaojinzhaorui), 0) as yujiaojinzhaorui,\r\n       nvl(tf.status_int, 0) as status_int,\r\n       tf.yinhangkasum, tf.zhibao,\r\n       tf.gongshang,\r\n       tf.danweijiz,\r\n       tf.nongbao\r\n  from (select t.invoiceno_vchr,\r\n               decode(t.status_int, 1, 1, 2, 0) as zs,\r\n               sum(t.totalsum_mny) as hj,\r\n               (select nvl(sum(xj.paysum_mny - xj.refusum_mny), 0) as xianjin\r\n                  from t_opr_bih_payment xj\r\n                 where xj.chargeno_vchr = t.chargeno_chr\r\n                   and xj.paytype_int = 1 and xj.hjalririaid_chr='" + p_strHjalririaID + "') as shishouxianjin,\r\n               (select sum(zp.paysum_mny - zp.refusum_mny) as zhipiao\r\n                  from t_opr_bih_payment zp\r\n                 where zp.chargeno_vchr = t.chargeno_chr\r\n                   and zp.paytype_int = 2 and zp.hjalririaid_chr='" + p_strHjalririaID + "') as zhipiao,\r\n               (select sum(yhk.paysum_mny - yhk.refusum_mny) as yinhangka\r\n                  from t_opr_bih_payment yhk\r\n                 where yhk.chargeno_vchr = t.chargeno_chr\r\n                   and yhk.paytype_int = 3 and yhk.hjalririaid_chr='" + p_strHjalririaID + "') as yinhangka,\r\n               (select yjk.paysum_mny as yujiaojin\r\n                  from t_opr_bih_payment yjk\r\n                 where yjk.chargeno_vchr = t.chargeno_chr\r\n                   and yjk.paytype_int = 0 and yjk.hjalririaid_chr='" + p_strHjalririaID + "') as yujiaojin,\r\n               (select sum(yjk.refusum_mny) as yujiaojinzhaorui\r\n                  from t_opr_bih_payment yjk\r\n                 where yjk.chargeno_vchr = t.chargeno_chr\r\n                   and yjk.paytype_int = 0 and yjk.hjalririaid_chr='" + p_strHjalririaID + "') as yujiaojinzhaorui,\r\n               t.status_int,\r\n               (select count(yhk.chargeno_vchr) as yinhangkasum\r\n                  from t_opr_bih_payment yhk\r\n                 where yhk.chargeno_vchr = t.chargeno_chr\r\n                   and yhk.paytype_int = 3 and yhk.hjalririaid_chr='" + p_strHjalririaID + "') as yinhangkasum,\r\nsum(t.zhibao) zhibao,\r\n               sum(t.gongshang) gongshang,\r\n               sum(t.danweijiz) danweijiz,\r\n               sum(t.nongbao) nongbao\r\n          from ((select b.chargeno_chr,\r\n                        d.invoiceno_vchr,\r\n                        decode(b.type_int,\r\n                               1,\r\n                               d.totalsum_mny,\r\n                               2,\r\n                               -d.totalsum_mny) as totalsum_mny,\r\n            decode(b.paytypeid_chr, '" + strPayTypeIdArr[0] + "', d.acctsum_mny, 0) as zhibao,\r\n                        decode(b.paytypeid_chr,  '" + strPayTypeIdArr[1] + "', d.acctsum_mny, 0) as gongshang,\r\n                        decode(b.paytypeid_chr,  '" + strPayTypeIdArr[2] + "', d.acctsum_mny, 0) as danweijiz,\r\n                        decode(b.paytypeid_chr,  '" + strPayTypeIdArr[3] + "', d.acctsum_mny, 0) as nongbao,\r\n                        b.type_int    as status_int\r\n                   from t_opr_bih_charge       b,\r\n                        t_opr_bih_chargedefinv c,\r\n                        t_opr_bih_invoice2     d\r\n                  where b.chargeno_chr = c.chargeno_chr(+)\r\n                    and c.invoiceno_vchr = d.invoiceno_vchr(+)\r\n and b.hjalririaid_chr='" + p_strHjalririaID + "' and c.hjalririaid_chr(+)='" + p_strHjalririaID + "' and d.hjalririaid_chr(+)='" + p_strHjalririaID + "'\r\n                    [strTemp]\r\n                    and b.operdate_dat between ? and ?)) t\r\n         group by t.invoiceno_vchr, t.chargeno_chr, t.status_int) tf\r\n order by tf.invoiceno_vchr";
            }
            try
            {
                // The number of parameters created must equal the number of ? marks left in the
                // final SQL, and values are bound by position in the order the marks appear.
                IDataParameter[] objSearchParam = null;
                clsHRPTableService clsSer = new clsHRPTableService();
                // A non-empty employee number adds an employee filter whose ? comes before the two
                // date marks, so it takes slot 0.
                if (p_strOperemp != "" && p_strOperemp != null)
                {
                    clsSer.CreateDatabaseParameter(3, ref objSearchParam);
                    // The employee number is resolved to an employee id through t_bse_employee
                    // inside the SQL rather than being compared directly with operemp_chr.
                    strSql = strSql.Replace("[strTemp]", "and b.operemp_chr =(select e.empid_chr from t_bse_employee e where e.empno_chr=?)");
                    objSearchParam[0].Value = p_strOperemp.ToString().Trim();
                    // DateTime.Parse throws on text it cannot read; the catch below logs this and
                    // the method returns the privilege-check result with p_dtbResult still null.
                    objSearchParam[1].Value = DateTime.Parse(p_strStartDate);
                    objSearchParam[2].Value = DateTime.Parse(p_strEndDate);

                }

                else
                {
                    // Without an employee filter the placeholder is replaced by a space, so only
                    // the two date marks remain and two parameters are enough.
                    strSql = strSql.Replace("[strTemp]", " ");
                    clsSer.CreateDatabaseParameter(2, ref objSearchParam);
                    objSearchParam[0].Value = (DateTime.Parse(p_strStartDate));
                    objSearchParam[1].Value = (DateTime.Parse(p_strEndDate));

                }
                // The service's return code becomes the method result, and the rows are written
                // into p_dtbResult through the ref argument.
                lngRes = clsSer.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objSearchParam);
                clsSer.Dispose();
                clsSer = null;
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and not rethrown, so a caller sees only the status code
                // and a possibly null table.
                string strTemp = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            // The value returned is either the query's status code or, after a caught exception,
            // the nonnegative privilege-check value.
            return lngRes;
        }

        /// <summary>
        /// 申请住院预交金结算明细收入
        /// </summary>
        /// <param name="intIsRijie">1 为日结 2为应缴款汇总</param>
        public long m_mthGetPrepayChargeCP(IPrincipal p_objPrincipal, int intIsRijie, string p_strStartDate, string p_strEndDate, string p_strOperemp, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = string.Empty;
            p_dtbResult = null;
            // Same privilege gate as the payment query, keyed to this method's own name.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_mthGetPrepayChargeCP");
            if (lngRes < 0)
                return -1;
            // Only the hjalririaid value is spliced into this SQL; the dates and employee number
            // go in as bound parameters.
            p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);
            // Value 1 filters prepayment rows by balance_dat and requires balanceflag_int = 1; any
            // other value filters by create_dat with no balance flag test.
            if (intIsRijie == 1)
            {
                // Selects prepayment rows with paytype_int 1 or 3 and tags each with the literal
                // '#1'. cuycate_int 1 to 5 routes money_dec into exactly one of xianjin, zhipiao,
                // yinhangka, huikuan or qita, with the other four set to 0. Since paytype_int is 1
                // or 3, zs evaluates to 1, and yinhangkasum is 1 only when cuycate_int is 3. The
                // not exists clause drops an invoice if the same invoice number has a paytype_int
                // 5 row in the same date range.
                strSql = "select '#1' flag,a.prepayinv_vchr invoiceno_vchr,\r\n       decode(a.paytype_int, 2, 0, 5, 0, 1) zs,\r\n       a.money_dec hj,\r\n       decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,\r\n       decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,\r\n       decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,\r\n       decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,\r\n       decode(a.cuycate_int, 5, a.money_dec, 0) as qita,\r\n       decode(a.cuycate_int, 3, decode(a.paytype_int, 2, 0, 5, 0, 1), 0) as yinhangkasum,\r\n       a.paytype_int status_int\r\n  from t_opr_bih_prepay a\r\n where a.paytype_int in (1,3)\r\n --and a.isclear_int = 0\r\n and a.balanceflag_int = 1\r\n[strTemp]\r\n   and a.balance_dat between ? and ? and a.hjalririaid_chr='" + p_strHjalririaID + "' \r\n" +
                        " and not exists\r\n (select 1\r\n          from t_opr_bih_prepay b\r\n         where a.prepayinv_vchr = b.prepayinv_vchr\r\n           and b.paytype_int = 5 and b.hjalririaid_chr='" + p_strHjalririaID + "' \r\n           and b.balance_dat between ? and ?)\r\n order by a.prepayinv_vchr";
            }
            else
            {
                // Same columns and exclusion as the first text, dated by create_dat, with the
                // hjalririaid filter placed before the placeholder.
                strSql = "select '#1' flag,a.prepayinv_vchr invoiceno_vchr,\r\n       decode(a.paytype_int, 2, 0, 5, 0, 1) zs,\r\n       a.money_dec hj,\r\n       decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,\r\n       decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,\r\n       decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,\r\n       decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,\r\n       decode(a.cuycate_int, 5, a.money_dec, 0) as qita,\r\n       decode(a.cuycate_int, 3, decode(a.paytype_int, 2, 0, 5, 0, 1), 0) as yinhangkasum,\r\n       a.paytype_int status_int\r\n  from t_opr_bih_prepay a\r\n where a.paytype_int in (1,3) and a.hjalririaid_chr='" + p_strHjalririaID + "'\r\n --and a.isclear_int = 0\r\n[strTemp]\r\n   and a.create_dat between ? and ?\r\n and not exists\r\n (select 1\r\n          from t_opr_bih_prepay b\r\n         where a.prepayinv_vchr = b.prepayinv_vchr\r\n           and b.paytype_int = 5 and b.hjalririaid_chr='" + p_strHjalririaID + "'\r\n           and b.create_dat between ? and ?)\r\n order by a.prepayinv_vchr";
            }
            try
            {
                IDataParameter[] objSearchParam = null;
                clsHRPTableService clsSer = new clsHRPTableService();
                // The ? marks appear in this order: employee number (if any), outer date pair,
                // then the date pair inside not exists. That is why the dates are bound twice.
                if (p_strOperemp != "" && p_strOperemp != null)
                {
                    clsSer.CreateDatabaseParameter(5, ref objSearchParam);
                    // The employee filter matches creatorid_chr on the prepayment row, unlike the
                    // payment query, which matches operemp_chr on the charge.
                    strSql = strSql.Replace("[strTemp]", "and a.creatorid_chr =(select e.empid_chr from t_bse_employee e where e.empno_chr=?)");
                    objSearchParam[0].Value = p_strOperemp.ToString().Trim();
                    objSearchParam[1].Value = DateTime.Parse(p_strStartDate);
                    objSearchParam[2].Value = DateTime.Parse(p_strEndDate);
                    // Slots 3 and 4 repeat the date range for the not exists subquery, so the
                    // exclusion uses the same window as the outer rows.
                    objSearchParam[3].Value = DateTime.Parse(p_strStartDate);
                    objSearchParam[4].Value = DateTime.Parse(p_strEndDate);
                }
                else
                {
                    // With the placeholder blanked, four date parameters remain: two for the outer
                    // rows and two for the subquery.
                    strSql = strSql.Replace("[strTemp]", " ");
                    clsSer.CreateDatabaseParameter(4, ref objSearchParam);
                    objSearchParam[0].Value = DateTime.Parse(p_strStartDate);
                    objSearchParam[1].Value = DateTime.Parse(p_strEndDate);
                    objSearchParam[2].Value = DateTime.Parse(p_strStartDate);
                    objSearchParam[3].Value = DateTime.Parse(p_strEndDate);
                }
                // The rows come back ordered by prepayment invoice number, since the SQL sorts on
                // prepayinv_vchr.
                lngRes = clsSer.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objSearchParam);
                clsSer.Dispose();
                clsSer = null;
            }
            catch (Exception objEx)
            {
                // Failures are only logged here, as in the other query methods.
                string strTemp = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 住院预交金结算明细退还部分
        /// </summary>
        /// <param name="intIsRijie">1 为日结 2为应缴款汇总</param>
        public long m_mthGetPrepayChargeCPReturn(IPrincipal p_objPrincipal, int intIsRijie, string p_strStartDate, string p_strEndDate, string p_strOperemp, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = string.Empty;
            p_dtbResult = null;
            // A negative privilege result returns -1 before any query text is built.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_mthGetPrepayChargeCPReturn");
            if (lngRes < 0)
                return -1;
            // Escaped once here and reused for all four places this value appears in the union
            // query.
            p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);
            // Value 1 dates the first half by balance_dat with balanceflag_int = 1, and the second
            // half by the charge's recdate_dat with recflag_int = 1. Other values use create_dat
            // and operdate_dat instead.
            if (intIsRijie == 1)
            {
                // Two row sets joined with union all, so duplicates are kept and both are tagged
                // '#2'. The first half takes uncleared prepayment rows with paytype_int 2, 4 or 5
                // and negates every amount, so a cuycate_int 1 row of 300 gives hj -300 and
                // xianjin -300. The second half takes cleared prepayments joined to charges on
                // registerid_chr and chargeno_chr, keeps amounts positive and has its own
                // [strTemp1] placeholder.
                strSql = "select flag,invoiceno_vchr,zs,hj,xianjin,zhipiao,yinhangka,huikuan,qita,yinhangkasum,status_int,flag from(\r\nselect '#2' flag,a.prepayinv_vchr invoiceno_vchr,\r\n       1 zs,\r\n       -a.money_dec hj,\r\n       -decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,\r\n       -decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,\r\n       -decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,\r\n       -decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,\r\n       -decode(a.cuycate_int, 5, a.money_dec, 0) as qita,\r\n       -decode(a.cuycate_int, 3, decode(a.paytype_int, 2, 0, 5, 0, 1), 0) as yinhangkasum,\r\n       a.paytype_int status_int\r\n  from t_opr_bih_prepay a\r\n where \r\n  a.paytype_int in (2,4,5)\r\n  and a.isclear_int = 0\r\n  and a.balanceflag_int = 1 and a.hjalririaid_chr='" + p_strHjalririaID + "' \r\n" +
                        "[strTemp]\r\n   and a.balance_dat between ? and ?\r\n and not exists\r\n (select 1\r\n          from t_opr_bih_prepay b\r\n         where a.prepayinv_vchr = b.prepayinv_vchr\r\n           and b.paytype_int = 5 and b.hjalririaid_chr='" + p_strHjalririaID + "' \r\n           and b.balance_dat between ? and ?)\r\n order by a.prepayinv_vchr)\r\n" +
                            "union all\r\nselect flag,invoiceno_vchr,zs,hj,xianjin,zhipiao,yinhangka,huikuan,qita,yinhangkasum,status_int,flag from(\r\n" +
                            " select '#2' flag,a.prepayinv_vchr invoiceno_vchr,\r\n       1 zs,\r\n       a.money_dec hj,\r\n       decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,\r\n       decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,\r\n       decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,\r\n       decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,\r\n       decode(a.cuycate_int, 5, a.money_dec, 0) as qita,\r\n       decode(a.cuycate_int, 3, decode(a.paytype_int, 2, 0, 5, 0, 1), 0) as yinhangkasum,\r\n       a.paytype_int status_int\r\n  from t_opr_bih_prepay a,t_opr_bih_charge b\r\n where a.isclear_int = 1\r\n   and b.recflag_int = 1\r\n   and a.registerid_chr = b.registerid_chr and a.hjalririaid_chr='" + p_strHjalririaID + "' and b.hjalririaid_chr='" + p_strHjalririaID + "' \r\n" +
                            "[strTemp1]\r\n   and a.chargeno_chr = b.chargeno_chr\r\n   and b.recdate_dat between ? and ?\r\n order by a.prepayinv_vchr)";
            }
            else
            {
                // Same union as the first text, dated by the prepayment create_dat and the charge
                // operdate_dat, and without the recflag_int and balanceflag_int tests.
                strSql = "select flag,invoiceno_vchr,zs,hj,xianjin,zhipiao,yinhangka,huikuan,qita,yinhangkasum,status_int,flag from(\r\nselect '#2' flag,a.prepayinv_vchr invoiceno_vchr,\r\n       1 zs,\r\n       -a.money_dec hj,\r\n       -decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,\r\n       -decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,\r\n       -decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,\r\n       -decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,\r\n       -decode(a.cuycate_int, 5, a.money_dec, 0) as qita,\r\n       -decode(a.cuycate_int, 3, decode(a.paytype_int, 2, 0, 5, 0, 1), 0) as yinhangkasum,\r\n       a.paytype_int status_int\r\n  from t_opr_bih_prepay a\r\n where \r\n  a.paytype_int in (2,4,5)\r\n  and a.isclear_int = 0 and a.hjalririaid_chr='" + p_strHjalririaID + "' \r\n" +
                        "[strTemp]\r\n   and a.create_dat between ? and ?\r\n and not exists\r\n (select 1\r\n          from t_opr_bih_prepay b\r\n         where a.prepayinv_vchr = b.prepayinv_vchr\r\n           and b.paytype_int = 5 and b.hjalririaid_chr='" + p_strHjalririaID + "' \r\n           and b.create_dat between ? and ?)\r\n order by a.prepayinv_vchr)\r\n" +
                            " union all\r\nselect flag,invoiceno_vchr,zs,hj,xianjin,zhipiao,yinhangka,huikuan,qita,yinhangkasum,status_int,flag from(\r\n" +
                            " select '#2' flag,a.prepayinv_vchr invoiceno_vchr,\r\n       1 zs,\r\n       a.money_dec hj,\r\n       decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,\r\n       decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,\r\n       decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,\r\n       decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,\r\n       decode(a.cuycate_int, 5, a.money_dec, 0) as qita,\r\n       decode(a.cuycate_int, 3, decode(a.paytype_int, 2, 0, 5, 0, 1), 0) as yinhangkasum,\r\n       a.paytype_int status_int\r\n  from t_opr_bih_prepay a,t_opr_bih_charge b\r\n where a.isclear_int = 1\r\n   and a.registerid_chr = b.registerid_chr and a.hjalririaid_chr='" + p_strHjalririaID + "' and b.hjalririaid_chr='" + p_strHjalririaID + "'\r\n" +
                            "[strTemp1]\r\n   and a.chargeno_chr = b.chargeno_chr\r\n   and b.operdate_dat between ? and ?\r\n order by a.prepayinv_vchr)";
            }
            try
            {
                IDataParameter[] objSearchParam = null;
                clsHRPTableService clsSer = new clsHRPTableService();
                // A non-empty employee number fills both placeholders, so it is bound twice, at
                // the start of each half.
                if (p_strOperemp != "" && p_strOperemp != null)
                {
                    // Eight marks in order: employee, outer dates, not exists dates for the first
                    // half; then employee and charge dates for the second half.
                    clsSer.CreateDatabaseParameter(8, ref objSearchParam);
                    // The first half filters by the prepayment creator, resolved from the employee
                    // number to an id.
                    strSql = strSql.Replace("[strTemp]", "and a.creatorid_chr =(select e.empid_chr from t_bse_employee e where e.empno_chr=?)");
                    // The second half filters by the charge operator instead, using the same
                    // number-to-id lookup.
                    strSql = strSql.Replace("[strTemp1]", "and b.operemp_chr =(select e.empid_chr from t_bse_employee e where e.empno_chr=?)");
                    objSearchParam[0].Value = p_strOperemp.ToString().Trim();
                    objSearchParam[1].Value = DateTime.Parse(p_strStartDate);
                    objSearchParam[2].Value = DateTime.Parse(p_strEndDate);
                    objSearchParam[3].Value = DateTime.Parse(p_strStartDate);
                    objSearchParam[4].Value = DateTime.Parse(p_strEndDate);
                    // Slot 5 repeats the employee number because the second half's placeholder
                    // comes after the first half's four date marks.
                    objSearchParam[5].Value = p_strOperemp.ToString().Trim();
                    objSearchParam[6].Value = DateTime.Parse(p_strStartDate);
                    objSearchParam[7].Value = DateTime.Parse(p_strEndDate);
                }
                else
                {
                    // Both placeholders must be blanked; one left in place would stay as literal
                    // text in the SQL.
                    strSql = strSql.Replace("[strTemp]", " ");
                    strSql = strSql.Replace("[strTemp1]", " ");
                    // Six date parameters remain: the first half's outer and not exists pairs,
                    // then the second half's charge date pair.
                    clsSer.CreateDatabaseParameter(6, ref objSearchParam);
                    objSearchParam[0].Value = DateTime.Parse(p_strStartDate);
                    objSearchParam[1].Value = DateTime.Parse(p_strEndDate);
                    objSearchParam[2].Value = DateTime.Parse(p_strStartDate);
                    objSearchParam[3].Value = DateTime.Parse(p_strEndDate);
                    objSearchParam[4].Value = DateTime.Parse(p_strStartDate);
                    objSearchParam[5].Value = DateTime.Parse(p_strEndDate);
                }
                // The combined rows from both halves come back in one table through p_dtbResult.
                lngRes = clsSer.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objSearchParam);
                clsSer.Dispose();
                clsSer = null;
            }
            catch (Exception objEx)
            {
                string strTemp = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            // Returns the query status, or the privilege-check value if an exception was caught
            // and logged.
            return lngRes;
        }
    }
}
