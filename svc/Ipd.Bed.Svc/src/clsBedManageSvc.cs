using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Bed.Svc
{
    /// <summary>
    /// 床位管理(220 Inf_clsBedManageSvc): 部门维护删除或停用病区前的床位统计
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBedManageSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 病区(护理单元)的床位数, 停用(5)的不计
        /// </summary>
        [AutoComplete]
        public long m_lngStatBedNumberByAreaID(IPrincipal p_objPrincipal, string p_strAreaid_chr, out int intNumber, string p_strHjalririaID)
        {
            intNumber = 0;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select count(*) as bednum
  from t_bse_bed b
 where nvl(b.nurseunitid_vchr, b.areaid_chr) = ?
   and b.hjalririaid_chr = ?
   and nvl(b.status_int, 1) <> 5", out dtbResult, p_strAreaid_chr, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                intNumber = Convert.ToInt32(dtbResult.Rows[0]["bednum"]);
            }
            return lngRes;
        }
    }
}
