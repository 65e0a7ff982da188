using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 收费员结账报表(另一格式, 225 Inf_clsReckoningEmpUnionSvc_Obdatix)的预交金: 同 clsReckoningEmpUnionQuerySvc.m_lngRptReckoningEmpPre
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReckoningEmpUnionSvc_Obdatix : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngRptReckoningEmpPre_Obdatix(IPrincipal p_objPrincipal, string EmpID, bool IsRec, string m_strchargetime, string RecTime, out DataTable dtPrepay,
            out DataTable dtPrepayRepNo, out string RemarkInfo, string p_strHjalririaID)
        {
            return new clsReckoningEmpUnionQuerySvc().m_lngRptReckoningEmpPre(p_objPrincipal, EmpID, IsRec, m_strchargetime, RecTime, out dtPrepay, out dtPrepayRepNo, out RemarkInfo, p_strHjalririaID);
        }
    }
}
