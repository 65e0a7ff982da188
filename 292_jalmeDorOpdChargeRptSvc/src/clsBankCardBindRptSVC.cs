using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// 银行卡绑定报表 (291 frmOpBankCardBind): the bank's card bindings and its payments of charges and registrations, as the bank
    /// interface records them (t_opr_bankcardbind, t_opr_paybilltrade, t_opr_payregtrade); dates are "yyyy-MM-dd HH:mm:ss".
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBankCardBindRptSVC : clsMiddleTierBase
    {
        /// <summary>
        /// 时段内绑定的银行卡; flag "1" 已绑定, "0" 已取消绑定, 其他为全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetBankCardBind(string dtBegin, string dtEnd, string flag, string p_strHjalririaID, out DataTable dtResult)
        {
            List<object> lstParam = new List<object> { p_strHjalririaID, dtBegin, dtEnd };
            string strFlag = string.Empty;
            if (flag == "0" || flag == "1")
            {
                strFlag = " and a.bindflag_int = ?";
                lstParam.Add(Convert.ToDecimal(flag));
            }
            return clsParameterSqlTool.s_lngQuery(@"select a.patientcardid_chr, p.lastname_vchr, a.bankcardno_vchr, a.binddate_dat, a.bindflag_int,
                                                           decode(a.bindflag_int, 1, '已绑定', '已取消绑定') as bindflag_vchr, a.canceldate_dat
                                                      from t_opr_bankcardbind a
                                                      left join t_bse_patient p on p.patientid_chr = a.patientid_chr
                                                     where a.hjalririaid_chr = ?
                                                       and a.binddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')" + strFlag + @"
                                                     order by a.binddate_dat", out dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 时段内银行卡缴的收费
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayBillTrade(string dtBegin, string dtEnd, string p_strHjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.tradeno_vchr, a.invoiceno_vchr, a.patientcardid_chr, p.lastname_vchr, a.bankcardno_vchr, a.amount_mny, a.tradedate_dat
                                                      from t_opr_paybilltrade a
                                                      left join t_bse_patient p on p.patientid_chr = a.patientid_chr
                                                     where a.hjalririaid_chr = ?
                                                       and a.tradedate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                     order by a.tradedate_dat", out dtResult, p_strHjalririaID, dtBegin, dtEnd);
        }

        /// <summary>
        /// 时段内银行卡缴的挂号费
        /// </summary>
        [AutoComplete]
        public long m_lngGetpayregtrade(string dtBegin, string dtEnd, string p_strHjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.tradeno_vchr, a.registerid_chr, a.patientcardid_chr, p.lastname_vchr, a.bankcardno_vchr, a.amount_mny, a.tradedate_dat
                                                      from t_opr_payregtrade a
                                                      left join t_bse_patient p on p.patientid_chr = a.patientid_chr
                                                     where a.hjalririaid_chr = ?
                                                       and a.tradedate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                     order by a.tradedate_dat", out dtResult, p_strHjalririaID, dtBegin, dtEnd);
        }
    }
}
