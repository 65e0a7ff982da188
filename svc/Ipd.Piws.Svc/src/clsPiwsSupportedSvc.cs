using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Piws.Svc
{
    /// <summary>
    /// 静脉配置中心查询(241 Inf_clsPiwsSupportedSvc): 配置费汇总
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public class clsPiwsSupportedSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 时间段内配置中心的输液袋(瓶签), 按病区与病人合计各批次(0-9批)的袋数, 按病区排列.
        /// p_status 为界面给出的状态条件("and a.status_int=0" 已配, "and a.status_int=1" 已退, 空为全部), 其值作参数传入
        /// </summary>
        [AutoComplete]
        public long m_lngGetConfigChargeInfo(IPrincipal p_objPrincipal, DateTime p_dtBegin, DateTime p_dtEnd, string p_status, out DataTable p_dtResult, string p_strHjalririaID)
        {
            System.Collections.Generic.List<object> lstValue = new System.Collections.Generic.List<object> { p_strHjalririaID, p_dtBegin, p_dtEnd };
            string strStatus = "";
            if (!string.IsNullOrEmpty(p_status) && p_status.Trim().Length > 0)
            {
                strStatus = " and a.status_int = ?";
                lstValue.Add(Convert.ToInt32(p_status.Substring(p_status.LastIndexOf('=') + 1).Trim()));
            }
            string strLots = "";
            for (int i = 0; i <= 9; i++)
            {
                strLots += ", sum(case when a.lotno_int = " + i + " then 1 else 0 end) as aoumt" + i;
            }
            return clsParameterSqlTool.s_lngQuery(@"select d.deptname_vchr as nursername_vchr, r.inpatientid_chr as inpatientid_vchr, p.lastname_vchr as patientname_vchr" + strLots + @"
  from t_bih_bottlemark a
  left join t_bse_deptdesc d on d.deptid_chr = a.areaid_chr and d.hjalririaid_chr = a.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = a.registerid_chr and r.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where a.hjalririaid_chr = ? and a.create_dat between ? and ?" + strStatus + @"
 group by d.deptname_vchr, r.inpatientid_chr, p.lastname_vchr
 order by d.deptname_vchr, r.inpatientid_chr", out p_dtResult, lstValue.ToArray());
        }
    }
}
