using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院收费结账汇总(225 Inf_clsBalanceReportQuerySvc, clsDcl_BalanceReport): 起止日(含止日)内各收费员已日结的结算与支付方式,
    /// 及已日结的预交金; 列同 226 clsCharge 的结账报表
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBalanceReportQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// p_dtbCharge: 每张结算发票(收费员, 日结时间 recdat, type_int, 发票 status_int, totalsum_mny);
        /// p_dtbPayment: 支付方式 #paytype_int, 记账的费别 &amp;internalflag_int(及 paytypeid_chr, 让利 discar), 冲预交金 999
        /// </summary>
        [AutoComplete]
        public long lngGetIncomeBalanceReport(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtbCharge, out DataTable p_dtbPayment, string p_strHjalririaID)
        {
            p_dtbPayment = null;
            DateTime dtmStart = Convert.ToDateTime(p_strStartDate).Date, dtmEnd = Convert.ToDateTime(p_strEndDate).Date.AddDays(1);
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select e.lastname_vchr, e.empno_chr, to_char(a.recdate_dat, 'yyyy-mm-dd hh24:mi:ss') as recdat, a.chargeno_chr,
       a.type_int, c.status_int, a.totalsum_mny
  from t_opr_bih_charge a
  join t_opr_bih_chargedefinv b on b.chargeno_chr = a.chargeno_chr and b.hjalririaid_chr = a.hjalririaid_chr
  join t_opr_bih_invoice2 c on c.invoiceno_vchr = b.invoiceno_vchr and c.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = a.operemp_chr
 where a.recflag_int = 1 and a.status_int = 1 and a.recdate_dat >= ? and a.recdate_dat < ? and a.hjalririaid_chr = ?
 order by e.empno_chr, a.recdate_dat", out p_dtbCharge, dtmStart, dtmEnd, p_strHjalririaID);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select '#' || b.paytype_int as paytype, sum(b.paysum_mny - b.refusum_mny) as paysum, 0 as discar, ' ' as paytypeid_chr
  from t_opr_bih_charge a, t_opr_bih_payment b
 where a.chargeno_chr = b.chargeno_vchr and b.hjalririaid_chr = a.hjalririaid_chr and a.recflag_int = 1 and a.status_int = 1
   and a.recdate_dat >= ? and a.recdate_dat < ? and a.hjalririaid_chr = ?
 group by b.paytype_int
union all
select '&' || b.internalflag_int as paytype, sum(a.acctsum_mny) as paysum, sum(a.discar_mny) as discar, b.paytypeid_chr
  from t_opr_bih_charge a left join t_bse_patientpaytype b on b.paytypeid_chr = a.paytypeid_chr and b.hjalririaid_chr = a.hjalririaid_chr
 where a.recflag_int = 1 and a.status_int = 1 and a.recdate_dat >= ? and a.recdate_dat < ? and a.hjalririaid_chr = ?
 group by b.internalflag_int, b.paytypeid_chr
union all
select '999' as paytype, sum(c.money_dec) as paysum, 0 as discar, ' ' as paytypeid_chr
  from t_opr_bih_charge a, t_opr_bih_prepay c
 where a.chargeno_chr = c.chargeno_chr and c.hjalririaid_chr = a.hjalririaid_chr and a.recflag_int = 1 and a.status_int = 1
   and a.recdate_dat >= ? and a.recdate_dat < ? and a.hjalririaid_chr = ?", out p_dtbPayment,
                    dtmStart, dtmEnd, p_strHjalririaID, dtmStart, dtmEnd, p_strHjalririaID, dtmStart, dtmEnd, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 起止日内日结的预交金(收费员, 日结时间, 支付方式 paytype_int, 类别 cuycate_int, 金额)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPreBalanceReport(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtbData, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.lastname_vchr, e.empno_chr, to_char(p.balance_dat, 'yyyy-mm-dd hh24:mi:ss') as balance_dat, p.prepayid_chr, p.prepayinv_vchr,
       p.paytype_int, p.cuycate_int, p.money_dec, p.status_int
  from t_opr_bih_prepay p left join t_bse_employee e on e.empid_chr = p.balanceemp_chr
 where p.balanceflag_int = 1 and p.balance_dat >= ? and p.balance_dat < ? and p.hjalririaid_chr = ?
 order by e.empno_chr, p.balance_dat", out p_dtbData, Convert.ToDateTime(p_strStartDate).Date, Convert.ToDateTime(p_strEndDate).Date.AddDays(1), p_strHjalririaID);
        }
    }
}
