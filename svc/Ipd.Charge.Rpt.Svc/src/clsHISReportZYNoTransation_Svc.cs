using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院报表查询(225 Inf_clsHISReportZYNoTransation_Svc): 区公费医疗汇总报表, 公费医保住院报销明细
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsHISReportZYNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 区公费医疗汇总: 结算时间段内公费医疗费别、住址在所选行政区的结算病人与费用明细
        /// </summary>
        [AutoComplete]
        public long m_lngQueryAreaSocialized(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate,
            string[] p_strAreaArr, out DataTable p_dtDate, out DataTable p_dtDateDetial, string p_strHjalririaID)
        {
            return clsRptCollectSocializedMedicineSvc.s_lngQuerySettled(p_strAreaSocializedIDArr, p_strStartDate, p_strEndDate, p_strAreaArr, null,
                out p_dtDate, out p_dtDateDetial, p_strHjalririaID);
        }

        /// <summary>
        /// 公费医保住院报销明细: 结算时间段内这些费别的结算病人, 费用按报表 strRptID 的分组
        /// </summary>
        [AutoComplete]
        public long m_lngQueryProvinceSocialized(IPrincipal p_objPrincipal, string[] p_strProvinceSocializedIDArr, string p_strStartDate, string p_strEndDate,
            out DataTable p_dtDate, out DataTable p_dtDateDetial, string strRptID, string p_strHjalririaID)
        {
            return clsRptCollectSocializedMedicineSvc.s_lngQuerySettled(p_strProvinceSocializedIDArr, p_strStartDate, p_strEndDate, null, strRptID,
                out p_dtDate, out p_dtDateDetial, p_strHjalririaID);
        }
    }
}
