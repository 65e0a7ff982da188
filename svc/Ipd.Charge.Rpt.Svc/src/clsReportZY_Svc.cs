using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院报表(225 Inf_clsReportZY_Svc): 所调用的方法在首个提交的中间层类里已有, 交给它们
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReportZY_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 交给 clsStatCollectionsSvc (Ipd.Charge.Rpt.Detail.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long m_lngFindModeName(IPrincipal p_objPrincipal, string p_strFullClassName, string p_strOpeWay, out string p_strFormName, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc().m_lngFindModeName(p_objPrincipal, p_strFullClassName, p_strOpeWay, out p_strFormName, p_strHjalririaID);
        }
            /// <summary>
        /// 医院名, 交给 clsStatCollectionsSvc (Ipd.Charge.Rpt.Detail.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaName(IPrincipal p_objPrincipal, ref string s, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc().m_lngGetHjalririaName(ref s, p_strHjalririaID);
        }

        /// <summary>
        /// 住院开票员: 做过住院结算(t_opr_bih_charge.operemp_chr)的员工
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecEmp(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID)
        {
            return jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery(@"select b.empid_chr, b.lastname_vchr, b.pycode_chr, b.empno_chr from t_bse_employee b
 where exists (select 1 from t_opr_bih_charge a where a.operemp_chr = b.empid_chr and a.hjalririaid_chr = ?) order by b.empno_chr", out dtbResult, p_strHjalririaID);
        }
    }
}
