using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 预交金结算报表(225 Inf_clsPrepayCheckoutSvc, clsDclPrepayBalanceReport): 起止日(含止日)内预交金日结(226 clsCharge.m_lngDayReckoningPre)
    /// 的预交金与各次日结的摘要
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPrepayCheckoutSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 日期内日结的预交金, 同 clsBalanceReportQuerySvc.m_lngGetPreBalanceReport
        /// </summary>
        [AutoComplete]
        public long GetPrepayBalanceInfoByDate(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return new clsBalanceReportQuerySvc().m_lngGetPreBalanceReport(p_objPrincipal, p_strStartDate, p_strEndDate, out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 日期内的各次预交金日结: 结算号, 收费员, 日结时间与摘要
        /// </summary>
        [AutoComplete]
        public long GetPrepayBalanceRemarkByDate(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select b.balanceid_vchr, b.balanceemp_chr, e.empno_chr, e.lastname_vchr, b.balance_dat, b.remark_vchr
  from t_opr_bih_prepaybalance b left join t_bse_employee e on e.empid_chr = b.balanceemp_chr
 where b.balance_dat >= ? and b.balance_dat < ? and b.hjalririaid_chr = ?
 order by b.balance_dat", out p_dtResult, Convert.ToDateTime(p_strStartDate).Date, Convert.ToDateTime(p_strEndDate).Date.AddDays(1), p_strHjalririaID);
        }
    }
}
