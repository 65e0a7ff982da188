using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务(228 Inf_clsBIHOrderService): 医嘱录入 frmBIHOrderInput 装入时调用的方法
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsBIHOrderService : clsMiddleTierBase
    {
        /// <summary>
        /// 是否可以修改医嘱: 本院在职(status_int 1)且有处方权(hasprescriptionright_chr '1')的职员
        /// </summary>
        [AutoComplete]
        public long m_lngAddGetAccessPower(IPrincipal p_objPrincipal, string m_strEmpID, out bool m_blAcess, string p_strHjalririaID)
        {
            m_blAcess = false;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select empid_chr
  from t_bse_employee
 where empid_chr = ?
   and hjalririaid_chr = ?
   and status_int = 1
   and hasprescriptionright_chr = '1'", out dtbResult, m_strEmpID, p_strHjalririaID);
            m_blAcess = lngRes > 0 && dtbResult.Rows.Count > 0;
            return lngRes;
        }

        /// <summary>
        /// 医生工作站的处方权限(t_opr_defrecipetabpage; purview_chr 2 为会商权限)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorRecipePurview(string DoctID, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.empid_chr, a.purview_chr
  from t_opr_defrecipetabpage a
 where a.empid_chr = ?
   and a.hjalririaid_chr = ?", out dt, DoctID, p_strHjalririaID);
        }
    }
}
