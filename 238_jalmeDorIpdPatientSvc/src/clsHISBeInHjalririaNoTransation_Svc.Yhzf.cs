using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 费用明细查询_YHZF: 每个住院(p_IDs 的登记号)一张表, 其有效结算(t_opr_bih_charge)的自付合计 sbsum_mny 与优惠 discar_mny
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientCharge_YHZF(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, IEnumerable<string> p_IDs, out IEnumerable<DataTable> p_dtbResults)
        {
            List<DataTable> lstResult = new List<DataTable>();
            p_dtbResults = lstResult;
            long lngRes = 1;
            foreach (string strRegisterID in p_IDs)
            {
                DataTable dtbCharge;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select a.registerid_chr, sum(a.sbsum_mny) as sbsum_mny, sum(a.discar_mny) as discar_mny
  from t_opr_bih_charge a
 where a.registerid_chr = ? and a.status_int = 1
 group by a.registerid_chr", out dtbCharge, strRegisterID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                lstResult.Add(dtbCharge);
            }
            return lngRes;
        }
    }
}
