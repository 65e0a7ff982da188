using System;
using System.Security.Principal;
using System.Data;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;

namespace Ipd.Charge.Rpt.Svc
{
 
    /// <summary>
    /// All three methods take start and end dates as strings and the hjalriria ID last.
    /// </summary>
    [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsPrepayCheckoutSvc")]
    public interface Inf_clsPrepayCheckoutSvc
    {
        /// <summary>
        /// 获得日期预交金信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        System.Int64 GetPrepayBalanceInfoByDate(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Unlike the other two methods, this takes no IPrincipal and reports through an out string
        /// instead of a table. intMark is a plain int.
        /// </summary>
        System.Int64 m_lngGetChargeNoBalance(String p_strBeginDate, String p_strEndDate, int intMark, out String p_strInfo, string p_strHjalririaID);

        /// <summary>
        /// 根据日期获得预交金结算摘要
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        System.Int64 GetPrepayBalanceRemarkByDate(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtResult, string p_strHjalririaID);
    }
}
