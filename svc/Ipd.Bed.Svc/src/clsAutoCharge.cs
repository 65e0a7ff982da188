using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Bed.Svc
{
    /// <summary>
    /// 住院自动计费(220 Inf_clsAutoCharge): 病人最近一次日结的时间(t_opr_bih_dayaccount)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsAutoCharge : clsMiddleTierBase
    {
        /// <summary>
        /// 取得病人生成的最大日结时间(yyyy-mm-dd hh24:mi:ss); 没有日结时为空
        /// </summary>
        [AutoComplete]
        public string GetDayAccountsMaxDate(IPrincipal p_objPrincipal, string RegID, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select to_char(max(a.square_dat), 'yyyy-mm-dd hh24:mi:ss') as maxdate
  from t_opr_bih_dayaccount a
 where a.registerid_chr = ?
   and a.hjalririaid_chr = ?", out dtbResult, RegID, p_strHjalririaID);
            return (lngRes > 0 && dtbResult.Rows.Count > 0) ? dtbResult.Rows[0]["maxdate"].ToString() : "";
        }
    }
}
