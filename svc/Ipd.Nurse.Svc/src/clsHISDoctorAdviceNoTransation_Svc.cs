using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 病区医嘱查询(233 Inf_clsHISDoctorAdviceNoTransation_Svc): 自动执行医嘱逐个处理的病区
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsHISDoctorAdviceNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 全院在用的病区(护理单元, attributeid '0000003'), 按编码排列
        /// </summary>
        [AutoComplete]
        public long m_lngGetAreaID(IPrincipal p_objPrincipal, out List<clsAreaInfoVO> p_lstAreaID, string p_strHjalririaID)
        {
            p_lstAreaID = new List<clsAreaInfoVO>();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.deptid_chr, a.code_vchr, a.deptname_vchr, a.pycode_chr, a.parentid, p.deptname_vchr as parentname
  from t_bse_deptdesc a
  left join t_bse_deptdesc p on p.deptid_chr = a.parentid and p.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?
   and a.attributeid = '0000003'
   and nvl(a.status_int, 1) = 1
 order by a.code_vchr, a.deptid_chr", out dtbResult, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsAreaInfoVO objArea = new clsAreaInfoVO();
                    objArea.m_strDEPTID_CHR = dr["deptid_chr"].ToString().Trim();
                    objArea.m_strCODE_VCHR = dr["code_vchr"].ToString().Trim();
                    objArea.m_strDEPTNAME_VCHR = dr["deptname_vchr"].ToString().Trim();
                    objArea.m_strPYCODE_CHR = dr["pycode_chr"].ToString().Trim();
                    objArea.m_strPARENTDEPTID = dr["parentid"].ToString().Trim();
                    objArea.m_strPARENTDEPTNAME = dr["parentname"].ToString().Trim();
                    p_lstAreaID.Add(objArea);
                }
            }
            return lngRes;
        }
    }
}
