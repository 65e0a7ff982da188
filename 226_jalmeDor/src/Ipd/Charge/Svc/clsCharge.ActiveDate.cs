using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Charge.Svc
{
    public partial class clsCharge
    {
        /// <summary>
        /// 修改扣费时间: 各费用(t_opr_bih_patientcharge)的生效时间改为 p_modifyDate
        /// </summary>
        [AutoComplete]
        public long m_lngModifyChargeActiveDate(List<string> p_listPChargeIds, DateTime p_modifyDate, string m_strHJALRIRIAID_CHR)
        {
            long lngRes = 1;
            foreach (string strPChargeID in p_listPChargeIds)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_bih_patientcharge set chargeactive_dat = ? where pchargeid_chr = ? and hjalririaid_chr = ?",
                    p_modifyDate, strPChargeID, m_strHJALRIRIAID_CHR);
                if (lngRes <= 0)
                {
                    break;
                }
            }
            return lngRes;
        }
    }
}
